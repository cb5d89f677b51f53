/*
 * Declares the Clutch interface's storage contract: reading its settings and status, and recording
 * each run as a log entry and a status update.
 */
using DevExpress.XtraPrinting.Native;
using Galtefen.JSMS.Business.Model.Interface.Clutch;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Clutch
{
    /// <summary>
    /// The Clutch interface: its settings, status and log.
    /// </summary>
    public interface IClutchInterfaceRepository
    {
        IClutchInterfaceSettings GetConfig();
        IClutchInterfaceStatus GetStatus();
        /// <summary>
        /// A single call logs both the customer and the transaction file, each with its record
        /// count.
        /// </summary>
        void AddLogEntry(DateTime runTime, DateTime fromReportDate, DateTime toReportDate, string customerFileName, int totalCustomerRecordsSent, string transactionFileName, int totalTransactionRecordsSent);
        /// <summary>
        /// Takes the same run time and date range as AddLogEntry, without file details.
        /// </summary>
        void UpdateStatus(DateTime runTime, DateTime fromReportDate, DateTime toReportDate);
    }
}
