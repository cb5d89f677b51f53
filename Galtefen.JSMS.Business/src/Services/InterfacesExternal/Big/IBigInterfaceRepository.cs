/*
 * Declares the Big interface's storage contract: reading its settings and status, and recording
 * each run as a log entry plus a status update.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Interface.Big;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Big
{
    /// <summary>
    /// The Big interface: its settings, status and log.
    /// </summary>
    public interface IBigInterfaceRepository
    {
        IBigInterfaceSettings GetConfig();
        IBigInterfaceStatus GetStatus();
        /// <summary>
        /// Each call carries one file name and one vendor.
        /// </summary>
        void AddLogEntry(DateTime runTime, DateTime fromReportDate, DateTime toReportDate, string fileName, string vendor);
        void UpdateStatus(DateTime runTime, DateTime fromReportDate, DateTime toReportDate);
    }
}
