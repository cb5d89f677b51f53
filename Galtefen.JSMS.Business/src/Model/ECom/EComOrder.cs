using DevExpress.Xpo;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.DTO.ECom;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Store.InventoryLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Model.ECom
{
    /// <summary>
    /// XPO-persisted online order that moves Received, Processing, ReadyForPickup, then
    /// PickedUpAndReceipted, with Cancelled reachable from Processing or ReadyForPickup. Each state
    /// change goes through a Can... check and throws if that check fails.
    /// </summary>
    [Persistent("EComOrder")]
    public class EComOrder :
        BaseBO, IRepV3RootEntityReplicatedToSlave<StoreEComOrderDto>
    {
        public EComOrder(Session session) : base(session)
        {
        }

        private EComOrderType _type;
        private EComOrderState _state;
        private string _orderNumber;
        /// <summary>
        /// Set once when the object is constructed, so a freshly created order is stamped with the
        /// current local time unless a loader overwrites it.
        /// </summary>
        private DateTime? _receivedDate = DateTime.Now;
        private DateTime? _processingDate;
        private DateTime? _pickedDate;
        private DateTime? _fulfilledDate;
        private DateTime? _orderDate;
        private Customer _customer;
        private int _numItems;
        private decimal _subTotal;
        private decimal _total;
        private Model.Admin.Security.User _pickedBy;
        private decimal _tax;
        private decimal _secondaryTax;
        private int? _interStoreTransferMasterId;
        private bool _interStoreTransferCompleted;
        private ProductLocation _reservedLocation;

        /// <summary>
        /// ID of this order in the END USER's view
        /// </summary>
        private int _siteEComOrderId;
        public int SiteEComOrderId
        {
            get => _siteEComOrderId;
            set => SetPropertyValue(nameof(SiteEComOrderId), ref _siteEComOrderId, value);
        }

        public EComOrderType Type
        {
            get => _type;
            set => SetPropertyValue(nameof(Type), ref _type, value);
        }
        public EComOrderState State
        {
            get => _state;
            set => SetPropertyValue(nameof(State), ref _state, value);
        }
        public string OrderNumber
        {
            get => _orderNumber;
            set => SetPropertyValue(nameof(OrderNumber), ref _orderNumber, value);
        }

        public DateTime? ReceivedDate
        {
            get => _receivedDate;
            set => SetPropertyValue(nameof(ReceivedDate), ref _receivedDate, value);
        }
        public DateTime? ProcessingDate
        {
            get => _processingDate;
            set => SetPropertyValue(nameof(ProcessingDate), ref _processingDate, value);
        }
        public DateTime? FulfilledDate
        {
            get => _fulfilledDate;
            set => SetPropertyValue(nameof(FulfilledDate), ref _fulfilledDate, value);
        }

        public DateTime? PickedDate
        {
            get => _pickedDate;
            set => SetPropertyValue(nameof(PickedDate), ref _pickedDate, value);
        }

        public DateTime? OrderDate
        {
            get => _orderDate;
            set => SetPropertyValue(nameof(OrderDate), ref _orderDate, value);
        }

        [Persistent("customerId")]
        public Customer Customer
        {
            get => _customer;
            set => SetPropertyValue(nameof(Customer), ref _customer, value);
        }

        public int NumItems
        {
            get => _numItems;
            set => SetPropertyValue(nameof(NumItems), ref _numItems, value);
        }

        public decimal SubTotal
        {
            get => _subTotal;
            set => SetPropertyValue(nameof(SubTotal), ref _subTotal, value);
        }

        public decimal Total
        {
            get => _total;
            set => SetPropertyValue(nameof(Total), ref _total, value);
        }

        public decimal Tax
        {
            get => _tax;
            set => SetPropertyValue(nameof(Tax), ref _tax, value);
        }

        public decimal SecondaryTax
        {
            get => _secondaryTax;
            set => SetPropertyValue(nameof(SecondaryTax), ref _secondaryTax, value);
        }

        public int? InterStoreTransferMasterId
        {
            get => _interStoreTransferMasterId;
            set => SetPropertyValue(nameof(InterStoreTransferMasterId), ref _interStoreTransferMasterId, value);
        }

        public bool InterStoreTransferCompleted
        {
            get => _interStoreTransferCompleted;
            set => SetPropertyValue(nameof(InterStoreTransferCompleted), ref _interStoreTransferCompleted, value);
        }

        [Persistent("pickedBy")]
        public Model.Admin.Security.User PickedBy
        {
            get => _pickedBy;
            set => SetPropertyValue(nameof(PickedBy), ref _pickedBy, value);
        }

        /// <summary>
        /// Only used if a Sales user manually validates this order, but it still fails. We take note of the failure so
        /// the Sales user can be informed of why. This is normally not a case because the Sales page does not show
        /// orders until they're validated by our background code.
        /// </summary>
        private string _storeValidationFailedReasons;
        public string StoreValidationFailedReasons
        {
            get => _storeValidationFailedReasons;
            set => SetPropertyValue(nameof(StoreValidationFailedReasons), ref _storeValidationFailedReasons, value);
        }

        /// <summary>
        /// When order is first PROCESSING, we reserve a location to create INVENTORY LOGS above current inventory. When 
        ///    Inventory Logs are calculated for products, we will subtract the pickedQtys from this location for any item that has a Pick Up line,
        ///    because we don't know yet that we needed to subtract from that location
        /// When this order is set to READY FOR PICKUP, we prepare the Transfers (Sending from the picked location to this Reserve location)
        /// When transfers are processes, our inventory log calculations start using the picked location and QPU
        /// If the physical product is not there yet, we can calculate negatives
        /// </summary>
        [Persistent("reservedLocationId")]
        public ProductLocation ReservedLocation
        {
            get => _reservedLocation;
            set => SetPropertyValue(nameof(ReservedLocation), ref _reservedLocation, value);
        }

        [Association("EcomOrderDetails")]
        public XPCollection<EComOrderDetail> Details => GetCollection<EComOrderDetail>(nameof(Details));

        [Association("EcomOrderFulfillmentDetail")]
        public XPCollection<EComOrderFulfillmentDetail> FulfillmentDetails => GetCollection<EComOrderFulfillmentDetail>(nameof(FulfillmentDetails));

        [Association("EComOrderProductInventoryLog")]
        public XPCollection<ProductInventoryLog> InventoryLogs => GetCollection<ProductInventoryLog>(nameof(InventoryLogs));

        /// <summary>
        /// The order of steps matters here. Proposed inventory logs are computed from the current
        /// fulfillment state before NumItems is refreshed and before the base save runs.
        /// </summary>
        protected override void OnSaving()
        {
            // We don't need to re-create if modified, since Inventory logs themselves will be marked as modified and have their timestamps reset and then
            // applied to the inventories on the store
            CreateProposedInventoryRecords();

            // NumItems always mirrors the ordered quantities on save. For example, lines of 2, 3
            // and 1 give 6, and with no lines it is 0.
            NumItems = Details.Sum(d => d.QtyOrdered);

            base.OnSaving();
        }

        /// <summary>
        /// Creates one fulfillment line per order line, covering the full ordered quantity and left
        /// as NotSpecified until someone chooses how to fulfil it.
        /// </summary>
        public void GenerateFulfillmentDetails()
        {
            // Guarded so that running it twice never doubles the fulfillment lines. It throws
            // instead of merging.
            if (FulfillmentDetails.Any())
            {
                throw new InvalidOperationException("There are already fulfillment details created.");
            }
            foreach (EComOrderDetail detail in Details)
            {
                EComOrderFulfillmentDetail fulf = new EComOrderFulfillmentDetail(Session)
                {
                    EComOrder = this,
                    Qty = detail.QtyOrdered,
                    EComOrderDetail = detail,
                    FulfillmentType = EComOrderDetailFulfillmentType.NotSpecified
                };
                this.FulfillmentDetails.Add(fulf);
            }
        }

        /// <summary>
        /// Requires Processing state, at least one fulfillment that is not a refund, a reserved
        /// location, and every fulfillment resolved.
        /// </summary>
        public bool CanBeSetReadyForPickup()
        {
            if (State != EComOrderState.Processing)
            {
                return false;
            }

            // An order where every line is refunded has nothing to pick up, so it is excluded. An
            // order with no fulfillment lines also fails here, because All() over an empty set is
            // true.
            if (FulfillmentDetails.All(f => f.IsRefunded()))
            {
                return false;
            }

            if (ReservedLocation == null)
            {
                return false;
            }

            // A pickup line only counts as resolved once it has a source location (see
            // IsResolved).
            return FulfillmentDetails.All(f => f.IsResolved());
        }

        public void SetReadyForPickup()
        {
            if (!CanBeSetReadyForPickup())
            {
                throw new InvalidOperationException("Cannot be set ready for pickup");
            }

            // PickedDate records when the order became ready for pickup, not when the customer
            // collected it. That time goes into FulfilledDate.
            this.PickedDate = DateTime.Now;
            this.State = EComOrderState.ReadyForPickup;
        }

        public bool CanBeginProcessing()
        {
            return State == EComOrderState.Received;
        }

        /// <summary>
        /// Moves a Received order to Processing and makes sure a reserved location exists, since
        /// the impact calculations return nothing without one.
        /// </summary>
        public void BeginProcessing()
        {
            if (!CanBeginProcessing())
            {
                throw new InvalidOperationException("Cannot begin processing");
            }
            this.ProcessingDate = DateTime.Now;
            this.State = EComOrderState.Processing;

            // Only assign a default if another is not set
            // Example where it might be already set: In pickup in store transfer will be set to comms
            if(this.ReservedLocation == null)
            { 
                // Falls back to the ReservedForLayaway default location. If no such default exists
                // this stays null, and GetCurrentImpact then yields no impact.
                this.ReservedLocation = Session.Query<ProductLocationDefault>().Where(l => l.type == DefaultLocationType.ReservedForLayaway).Select(s => s.location).FirstOrDefault();
            }
        }

        public bool CanPickup()
        {
            return this.State == EComOrderState.ReadyForPickup;
        }

        public void SetPickedUp()
        {
            if (!CanPickup())
            {
                throw new InvalidOperationException("Cannot be picked up yet.");
            }
            this.FulfilledDate = DateTime.Now;
            this.State = EComOrderState.PickedUpAndReceipted;
        }

        public bool CanReceipt()
        {
            // Both final states can be receipted, including Cancelled orders.
            return this.State == EComOrderState.PickedUpAndReceipted || this.State == EComOrderState.Cancelled;
        }
        public bool CanSave()
        {
            return true;
        }

        public bool CanEdit()
        {
            return  this.State == EComOrderState.Processing;
        }

        public bool CanChangeReserveLocation()
        {
            return true;
        }

        /// <summary>
        /// A Processing order can be cancelled only when every line is already a refund, and an
        /// order with no lines passes this check. A ReadyForPickup order can always be cancelled.
        /// </summary>
        public bool CanCancel()
        {
            if (this.State == EComOrderState.Processing)
            {
                // Only cancel if all fulfillments are refunds
                foreach (EComOrderFulfillmentDetail fulf in FulfillmentDetails)
                {
                    if (!fulf.IsRefunded())
                    {
                        return false;
                    }
                }
                return true;
            }
            else if (this.State == EComOrderState.ReadyForPickup)
            {
                // If was ready for pickup already and has TRANSFERS that are due, then we'll leave this alone, before anything was done
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Cancelling turns every line into a refund and clears the source location, so the order
        /// no longer shows any inventory impact (GetCurrentImpact returns empty for Cancelled).
        /// </summary>
        public void SetCancelled()
        {
            if (!CanCancel())
            {
                // Unlike the other transitions, this one throws a plain Exception, not
                // InvalidOperationException.
                throw new Exception("Cannot Cancel");
            }

            // FORCING ALL FULFILLMENT DETAILS INTO REFUND
            foreach(EComOrderFulfillmentDetail det in FulfillmentDetails)
            {
                det.FulfillmentType = EComOrderDetailFulfillmentType.Refund;
                det.PickedFromLocation = null;
            }

            this.State = EComOrderState.Cancelled;
        }

        /// <summary>
        /// Returns nothing until the order is PickedUpAndReceipted. After that it totals picked
        /// quantities per product and source location. For example, two pickup lines of 2 and 3 for
        /// the same product and location give a single item with QtyToTransferOut 5.
        /// </summary>
        public IEnumerable<ItemNeedingTransfer> GetProductsNeedingTransfers()
        {
            if (State != EComOrderState.PickedUpAndReceipted)
            {
                return Enumerable.Empty<ItemNeedingTransfer>();
            }

            List<ItemNeedingTransfer> result = new List<ItemNeedingTransfer>();

            foreach (EComOrderFulfillmentDetail det in FulfillmentDetails.Where(pd => pd.FulfillmentType == EComOrderDetailFulfillmentType.PickedUpFromStore || pd.FulfillmentType == EComOrderDetailFulfillmentType.PickedUpFromStoreDmgRefund))
            {
                // Using product, not product master id because it's saving an in-memory loaded product, so we want object equals test
                ItemNeedingTransfer inventory = result.FirstOrDefault(i => i.Product == det.EComOrderDetail.Product && i.ProductLocation == det.PickedFromLocation);

                if (inventory == null)
                {
                    inventory = new ItemNeedingTransfer
                    {
                        Product = det.EComOrderDetail.Product,
                        ProductLocation = det.PickedFromLocation,
                    };
                    result.Add(inventory);
                }

                inventory.QtyToTransferOut += det.Qty;
            }

            return result;
        }

        /// <summary>
        /// Assumes that all active logs have been merged together from Orders and from Main Store logs
        /// Removes all calculated impact from log qtys, so we can remove the current impact RESULTING FROM THIS order and add in the new values
        /// We only remove the inventory considered "on-hand" regardless of whether TransferMaster is completed
        /// </summary>
        public IEnumerable<InventoryImpact> GetCurrentImpact()
        {
            List<InventoryImpact> result = new List<InventoryImpact>();

            // Received and Cancelled orders have no impact, which is why cancelling an order
            // removes all of its logs' effect on the next save.
            if (this.State == EComOrderState.Received || this.State == EComOrderState.Cancelled)
            {
                return result;
            }

            // OK TO USE NULL BECAUSE APPLIED ON THE SLAVE WHERE THESE WILL ALSO BE NULL LOCATIONS
            if (this.ReservedLocation == null)
            {
                // This should only happen for loaded previous cases
                return result;
            }

            // This bit we show the INVENTORY sitting at the reserved location
            if (this.State == EComOrderState.PickedUpAndReceipted)
            {
                foreach (EComOrderFulfillmentDetail det in FulfillmentDetails.Where(pd => pd.FulfillmentType == EComOrderDetailFulfillmentType.PickedUpFromStoreDmgRefund))
                {
                    // Find an adjustment (even if zero) to remove, because it was not moved at this stage, but we'll have
                    // an entry on the location it was picked AND on our preparing location
                    InventoryImpact toRemove = result.FirstOrDefault(p => p.Product.id == det.EComOrderDetail.Product.id && p.ProductLocation.id == det.PickedFromLocation.id);
                    if (toRemove == null)
                    {
                        toRemove = new InventoryImpact
                        {
                            Product = det.EComOrderDetail.Product,
                            ProductLocation = det.PickedFromLocation
                        };
                        result.Add(toRemove);
                    }
                    toRemove.QtyOnHand -= det.Qty;

                    // Find an adjustment (even if zero) to add because it was moved here at a later stage
                    InventoryImpact toAdd = result.FirstOrDefault(p => p.Product.id == det.EComOrderDetail.Product.id && p.ProductLocation.id == this.ReservedLocation.id);
                    if (toAdd == null)
                    {
                        toAdd = new InventoryImpact
                        {
                            Product = det.EComOrderDetail.Product,
                            ProductLocation = this.ReservedLocation
                        };
                        result.Add(toAdd);
                    }
                    toAdd.QtyOnHand += det.Qty;
                }
            }

            // This bit we expect the INVENTORY to have already moved to the reserved location
            foreach (EComOrderFulfillmentDetail det in FulfillmentDetails.Where(pd => pd.FulfillmentType == EComOrderDetailFulfillmentType.PickedUpFromStore && pd.PickedFromLocation != null))
            {
                // Find an adjustment (even if zero) to remove, because it was not moved at this stage, but we'll have
                // an entry on the location it was moved TO
                InventoryImpact toRemove = result.FirstOrDefault(p => p.Product.id == det.EComOrderDetail.Product.id && p.ProductLocation.id == det.PickedFromLocation.id);
                if (toRemove == null)
                {
                    toRemove = new InventoryImpact
                    {
                        Product = det.EComOrderDetail.Product,
                        ProductLocation = det.PickedFromLocation
                    };
                    result.Add(toRemove);
                }
                toRemove.QtyOnHand -= det.Qty;

                // Find an adjustment (even if zero) to add because it was moved here at a later stage
                InventoryImpact toAdd = result.FirstOrDefault(p => p.Product.id == det.EComOrderDetail.Product.id && p.ProductLocation.id == this.ReservedLocation.id);
                if (toAdd == null)
                {
                    toAdd = new InventoryImpact
                    {
                        Product = det.EComOrderDetail.Product,
                        ProductLocation = this.ReservedLocation
                    };
                    result.Add(toAdd);
                }
                toAdd.QtyOnHand += det.Qty;
            }

            return result;
        }

        /// <summary>
        /// Assumes that all active logs have been merged together from Orders and from Main Store logs
        /// Removes all calculated impact from log qtys, so we can remove the current impact RESULTING FROM THIS order and add in the new values
        /// We only remove the inventory considered "on-hand" regardless of whether TransferMaster is completed
        /// </summary>
        public IEnumerable<ProposedInventoryRecord> GetProposedInventoryRecords()
        {
            InventoryLogCreator creator = new InventoryLogCreator();
            // Compares the desired impact with only the posted logs, so the records that come back
            // are the corrections needed to reach the current impact.
            return creator.GetProposedLogRecords(GetCurrentImpact(), InventoryLogs.Where(l => l.posted));
        }

        /// <summary>
        /// Adds the proposed records as new posted logs on this order. Existing logs are never
        /// edited.
        /// </summary>
        public void CreateProposedInventoryRecords()
        {
            foreach (ProposedInventoryRecord prop in GetProposedInventoryRecords())
            {
                ProductInventoryLog log = new ProductInventoryLog(Session)
                {
                    EComOrder = this,
                    product = prop.Product,
                    productLocation = prop.ProductLocation,
                    qtyOnHand = prop.QtyOnHand,
                    qtyOnHandReserved = prop.QtyOnHandReserved,
                    qtyOnOrder = prop.QtyOnOrder,
                    qtyOnOrderReserved = prop.QtyOnOrderReserved,
                    posted = true,
                    createdTime = DateTime.Now,
                };
                InventoryLogs.Add(log);
            }
        }

        /// <summary>
        /// Builds the replication DTO. Missing customer and reserved-location references become 0,
        /// while missing optional references stay null.
        /// </summary>
        public StoreEComOrderDto AsCharmObject() => new StoreEComOrderDto
        {
            MasterId = this.id,

            OrderNumber = this.OrderNumber,

            OrderDate = DtoHelper.AsRepV3DateTime(this.OrderDate),

            CustomerMasterId = this.Customer?.id ?? 0,

            FulfilledDate = DtoHelper.AsRepV3DateTime(this.FulfilledDate),

            InterStoreTransferCompleted = this.InterStoreTransferCompleted,

            InterStoreTransferMasterId = this.InterStoreTransferMasterId,

            NumItems = this.NumItems,

            PickedByMasterId = this.PickedBy?.id,

            PickedDate = DtoHelper.AsRepV3DateTime(this.PickedDate),

            ProcessingDate = DtoHelper.AsRepV3DateTime(this.ProcessingDate),

            ReceivedDate = DtoHelper.AsRepV3DateTime(this.ReceivedDate),

            ReservedLocationMasterId = this.ReservedLocation?.id ?? 0,

            SecondaryTax = this.SecondaryTax,

            SiteEComOrderId = this.SiteEComOrderId,

            State = this.State,

            StoreValidationFailedReasons = this.StoreValidationFailedReasons,

            SubTotal = this.SubTotal,

            Tax = this.Tax,

            Total = this.Total,

            Type = this.Type,

            CreatedByMasterId = this.createdBy?.id,

            CreatedTime = DtoHelper.AsRepV3DateTime(this.createdTime),
            ModifiedByMasterId = this.modifiedBy?.id,

            ModifiedTime = DtoHelper.AsRepV3DateTime(this.modifiedTime),

            Comments = this.comments,

            Details = this.Details.Select(det => new StoreEComOrderDetailDto
            {
                MasterId = det.id,
                ProductMasterId = det.Product?.id,
                QtyOrdered = det.QtyOrdered,
                SiteOrderDetailMasterId = det.SiteOrderDetailMasterId,
                UnitListPrice = det.UnitListPrice,
                UnitSalePrice = det.UnitSalePrice,
                UnitSecondaryTax = det.UnitSecondaryTax,
                UnitTax = det.UnitTax,
            }).OrderBy(det => det.MasterId),

            FulfillmentDetails = this.FulfillmentDetails.Select(det => new StoreEComOrderFulfillmentDetailDto
            {
                MasterId = det.id,
                EComOrderDetailMasterId = det.EComOrderDetail?.id ?? 0,
                FulfillmentType = det.FulfillmentType,
                PickedFromLocationMasterId = det.PickedFromLocation?.id,
                Qty = det.Qty,
            }).OrderBy(det => det.MasterId),
        };

        object IRepV3EntityReplicatedToSlave.AsCharmObject() => AsCharmObject();
    }
}
