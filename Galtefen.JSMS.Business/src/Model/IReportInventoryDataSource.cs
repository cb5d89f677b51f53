/*
 * Mixes two kinds of members. Header text, the received order, the transfer stores with the
 * selected store, and the adjustment figures are settable. Destination, status, creation and
 * submit times, and received counts and totals are get-only, so each implementer derives them
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.CharmSysCloud.Dto.StoreApi.InterStoreTransfers;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Properties;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// The data of the inventory report.
    /// </summary>
    public interface IReportInventoryDataSource
    {
        string StoreName { get; set; }
        string StoreId { get; set; }
        string ReportTitle { get; set; }
        string LogoStore { get; set; }
        ReceivedOrder receiveOrder { get; set; }
        List<InterStoreTransferStoreDto> Stores { get; set; }
        InterStoreTransferStoreDto Store { get; set; }
        string DestinationStore { get; }
        string TransferStatus { get; }
        DateTime Created { get; }
        /// <summary>
        /// Nullable, so an unsubmitted transfer can have no submit time; IsSubmited and
        /// SubmitedText describe the same state.
        /// </summary>
        DateTime? SubmitedTime { get; }
        bool IsSubmited { get; }
        int ReceivedItems { get; }
        decimal ReceivedTotal { get; }
        string SubmitedText { get; }
        /// <summary>
        /// The adjustment count and amounts can be assigned, unlike the received figures above.
        /// </summary>
        int Adjusted { get; set; }
        decimal AdjustedTotal { get; set; }
        decimal CostAdjusted { get; set; }
    }
}
