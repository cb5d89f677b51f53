/*
 * Supplies the values a store-transfer report binds to. The store name, id and logo are read once
 * from system settings in the constructor. Every other value is computed on read from the attached
 * ReceivedOrder and the list of stores. Each computed property checks receiveOrder for null and
 * returns an empty string, zero, null, false or the current time, so a report can render even with
 * no order attached.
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
    public class ReportInventoryDataSource : BaseBO, IReportInventoryDataSource
    {
        public string StoreName { get; set; }
        public string StoreId { get; set; }
        public string ReportTitle { get; set; }
        public string LogoStore { get; set; }
        /// <summary>
        /// The source for every derived property below. It is assigned after construction, so the
        /// derived values reflect it only when they are read.
        /// </summary>
        public ReceivedOrder receiveOrder { get; set; }
        public List<InterStoreTransferStoreDto> Stores { get; set; }
        public InterStoreTransferStoreDto Store { get; set; }

        /// <summary>
        /// Recomputed on each read through GetDestinationStore.
        /// </summary>
        public string DestinationStore
        {
            get { return GetDestinationStore(); }
        }

        public string TransferStatus
        {
            get
            {
                if (receiveOrder == null)
                {
                    return "";
                }
                return receiveOrder.TransferStatusText;
            }
        }

        /// <summary>
        /// With no order, returns the current time. That value changes on every read.
        /// </summary>
        public DateTime Created
        {
            get
            {
                if (receiveOrder == null)
                {
                    return DateTime.Now;
                }

                return receiveOrder.createdTime;
            }
        }

        /// <summary>
        /// A canceled order reports its last modified time. Otherwise the submitted date is
        /// returned only when isSubmitted is true, and null is returned in every other case.
        /// </summary>
        public DateTime? SubmitedTime
        {
            get
            {
                if (receiveOrder != null)
                {
                    if (receiveOrder.status == ReceivedOrderStatus.canceled)
                    {
                        return receiveOrder.modifiedTime;
                    }
                    return receiveOrder.isSubmitted ? (DateTime?)receiveOrder.SubmittedDate.Value : null;
                }
                return null;
            }
        }

        public bool IsSubmited
        {
            get { return receiveOrder != null ? receiveOrder.isSubmitted : false; }
        }

        /// <summary>
        /// Adds up qtyreceived across all detail lines. Gives 0 when there is no order or no detail
        /// list.
        /// </summary>
        public int ReceivedItems
        {
            get
            {
                if (receiveOrder == null || receiveOrder.receivedOrderDetails == null)
                {
                    return 0;
                }
                return receiveOrder.receivedOrderDetails.Sum(x => x.qtyreceived);
            }
        }

        /// <summary>
        /// Adds up quantity times cost per line. For example, 3 units at 2.50 plus 1 unit at 4.00
        /// gives 11.50.
        /// </summary>
        public decimal ReceivedTotal
        {
            get
            {
                if (receiveOrder == null || receiveOrder.receivedOrderDetails == null)
                {
                    return 0;
                }
                return receiveOrder.receivedOrderDetails.Sum(x => x.qtyreceived * x.cost);
            }

        }

        /// <summary>
        /// Gives the localized "sent" label unless the order is canceled, and the "cancel" label if
        /// it is. Gives an empty string with no order.
        /// </summary>
        public string SubmitedText
        {
            get
            {
                if (receiveOrder != null)
                {
                    if (receiveOrder.status != ReceivedOrderStatus.canceled)
                    {
                        return Properties.Resources.rptStoreTransferLabelSended;
                    }
                    else
                    {
                        return Properties.Resources.rptStoreTransferLabelCancel;
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// These three values are plain settable properties. Nothing in this class computes them.
        /// </summary>
        public int Adjusted { get; set; }
        public decimal AdjustedTotal { get; set; }
        public decimal CostAdjusted { get; set; }

        /// <summary>
        /// The parameterless constructor satisfies the new() constraint used by StoreTransferPrint.
        /// It leaves the session null and the store settings unset.
        /// </summary>
        public ReportInventoryDataSource() : base(null) { }

        public ReportInventoryDataSource(AppSession appSession, Session session) : base(session)
        {
            StoreName = appSession.settings.system.getSettingAsString(SettingKeys.skSystemStoreName);
            StoreId = appSession.settings.system.getSettingAsString(SettingKeys.skSystemInternationalStoreId);
            LogoStore = appSession.settings.system.getSettingAsString(SettingKeys.skSystemStoreLogo);
        }

        /// <summary>
        /// Finds the store whose Id equals the order's RefStoreMasterId and returns the
        /// InternationalId of the first match. Returns an empty string when there is no order, no
        /// reference, no store list or no match.
        /// </summary>
        protected string GetDestinationStore()
        {
            if (receiveOrder != null)
            {
                if (receiveOrder.RefStoreMasterId != null && Stores != null && Stores.Count > 0)
                {
                    var myStore =
                        Stores.Where(x => x.Id == receiveOrder.RefStoreMasterId);

                    if (myStore != null && myStore.Count() > 0)
                    {
                        return myStore.FirstOrDefault().InternationalId;
                    }
                }
            }

            return "";
        }

    }

}
