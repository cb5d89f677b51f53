/*
 * Persists a received-goods order through XPO (a purchase-order receipt, a return to vendor, or a
 * store transfer), with header fields, aggregated detail lines and linked inventory log entries.
 * Helpers build detail lines from products, style numbers, a linked purchase order or the
 * location's on-hand stock, and CalculateTotals rolls line figures up into the header totals.
 * Before a save, UpdateAnyInventoryRecords notifies the linked purchase order and turns the
 * order's current inventory impact into new posted ProductInventoryLog entries. GetCurrentImpact
 * yields nothing until the order is submitted and not voided. AsCharmObject flattens the header,
 * log entries and details into a StoreReceivedOrderDto for replication.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Specs;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Dto;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.ProductLocations;
using Galtefen.JSMS.Business.Services.Store.InventoryLog;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Each property setter goes through XPO's SetPropertyValue, so changes are tracked for the
    /// session and change notifications are raised.
    /// </summary>
    public class ReceivedOrder : BaseBOWithGid, IRepV3RootEntityReplicatedToSlave<StoreReceivedOrderDto>, IIdentifiedByGid
    {
        private string _ronumber;
        private decimal _freight;
        private string _invoiceNumber;
        private DateTime _billDate;
        private decimal _creditBalance;
        private ProductVendor _vendor;
        private ProductLocation _location;
        private PurchaseOrder _po;
        private ReceivedOrderType _type;
        private bool _isSubmitted;
        private bool _isVoided;
        private byte[] _ediFile;
        private string _ediFileComment;
        private DateTime? _submittedDate;

        public const int CurrentModelVersion = 2;

        public ReceivedOrder(Session s) : base(s) { }

        public DateTime? SubmittedDate
        {
            get
            {
                return _submittedDate;
            }
            set
            {
                SetPropertyValue("SubmittedDate", ref _submittedDate, value);
            }
        }

        public bool isSubmitted
        {
            get { return _isSubmitted; }
            set
            {
                SetPropertyValue("isSubmitted", ref _isSubmitted, value);
            }
        }

        public bool isVoided
        {
            get { return _isVoided; }
            set { SetPropertyValue("isVoided", ref _isVoided, value); }
        }

        public ReceivedOrderType type
        {
            get { return _type; }
            set { SetPropertyValue("type", ref _type, value); }
        }

        /// <summary>
        /// Paired with the purchase order's association of the same name, so setting this reference
        /// also places the order in that purchase order's collection.
        /// </summary>
        [Persistent("purchaseOrderId"), Association("PurchaseOrderReceivedORders")]
        public PurchaseOrder po
        {
            get { return _po; }
            set { SetPropertyValue("po", ref _po, value); }
        }

        [Persistent("productLocationId")]
        public ProductLocation location
        {
            get { return _location; }
            set { SetPropertyValue("location", ref _location, value); }
        }


        /// <summary>
        /// Marked as nullable: a received order may have no vendor, and AsCharmObject sends a null
        /// VendorMasterId in that case.
        /// </summary>
        [Persistent("productVendorId"), Annotations.CanBeNull]
        public ProductVendor vendor
        {
            get { return _vendor; }
            set { SetPropertyValue("vendor", ref _vendor, value); }
        }

        public DateTime billDate
        {
            get { return _billDate; }
            set { SetPropertyValue<DateTime>("billDate", ref _billDate, value); }
        }

        public String invoiceNumber
        {
            get { return _invoiceNumber; }
            set { SetPropertyValue("invoiceNumber", ref _invoiceNumber, value); }
        }

        public decimal freight
        {
            get { return _freight; }
            set { SetPropertyValue("freight", ref _freight, value); }
        }


        public decimal creditBalance
        {
            get { return _creditBalance; }
            set { SetPropertyValue("creditBalance", ref _creditBalance, value); }
        }

        public string roNumber
        {
            get { return _ronumber; }
            set { SetPropertyValue("roNumber", ref _ronumber, value); }
        }

        private string _name;
        private String _boxBarCodeNumber;
        private string _shippingTrackingNumber;
        private int? _interStoreTransferMasterId;
        private int? _refStoreMasterId;
        private string _refStoreName;
        private string _refStoreCode;
        private string _refStoreInternationalId;
        private DateTime? _pickedupDate;
        private int? _totalQty;
        private decimal? _totalCost;
        private int? _totalQtyOrdered;
        private decimal? _totalCostOrdered;
        private ReceivedOrderStatus? _status;
        private bool _receiveAllAndAdjust;
        private ReceivedOrderRtvType? _rtvType;

        public string Name
        {
            get { return _name; }
            set { SetPropertyValue("Name", ref _name, value); }
        }

        public string BoxBarCodeNumber
        {
            get { return _boxBarCodeNumber; }
            set { SetPropertyValue("BoxBarCodeNumber", ref _boxBarCodeNumber, value); }
        }

        public string ShippingTrackingNumber
        {
            get { return _shippingTrackingNumber; }
            set { SetPropertyValue("ShippingTrackingNumber", ref _shippingTrackingNumber, value); }
        }

        public int? InterStoreTransferMasterId
        {
            get { return _interStoreTransferMasterId; }
            set { SetPropertyValue("InterStoreTransferMasterId", ref _interStoreTransferMasterId, value); }
        }

        public int? RefStoreMasterId
        {
            get { return _refStoreMasterId; }
            set { SetPropertyValue("RefStoreMasterId", ref _refStoreMasterId, value); }
        }

        public string RefStoreName
        {
            get { return _refStoreName; }
            set { SetPropertyValue("RefStoreName", ref _refStoreName, value); }
        }

        public string RefStoreCode
        {
            get { return _refStoreCode; }
            set { SetPropertyValue("RefStoreCode", ref _refStoreCode, value); }
        }

        public string RefStoreInternationalId
        {
            get { return _refStoreInternationalId; }
            set { SetPropertyValue("RefStoreInternationalId", ref _refStoreInternationalId, value); }
        }


        public DateTime? pickedupDate
        {
            get { return _pickedupDate; }
            set { SetPropertyValue("pickedupDate", ref _pickedupDate, value); }
        }

        public int? totalQty
        {
            get { return _totalQty; }
            set { SetPropertyValue("totalQty", ref _totalQty, value); }
        }

        public decimal? TotalCost
        {
            get { return _totalCost; }
            set { SetPropertyValue("TotalCost", ref _totalCost, value); }
        }

        public int? TotalQtyOrdered
        {
            get { return _totalQtyOrdered; }
            set { SetPropertyValue("TotalQtyOrdered", ref _totalQtyOrdered, value); }
        }

        public decimal? TotalCostOrdered
        {
            get { return _totalCostOrdered; }
            set { SetPropertyValue("TotalCostOrdered", ref _totalCostOrdered, value); }
        }

        public ReceivedOrderStatus? status
        {
            get { return _status; }
            set { SetPropertyValue("status", ref _status, value); }
        }

        public bool ReceiveAllAndAdjust
        {
            get { return _receiveAllAndAdjust; }
            set { SetPropertyValue("ReceiveAllAndAdjust", ref _receiveAllAndAdjust, value); }
        }

        public ReceivedOrderRtvType? rtvType
        {
            get { return _rtvType; }
            set { SetPropertyValue("rtvType", ref _rtvType, value); }
        }

        /// <summary>
        /// The purchase order is told first, then new inventory logs are built from the current
        /// impact. Both WillSave and OnSaving reach this method, so it can run more than once per
        /// save; each run passes the existing inventoryLogs to the log creator.
        /// </summary>
        public void UpdateAnyInventoryRecords()
        {
            if (po != null)
            {
                po.OnReceiveOrderSaving();
            }
            CreateProposedInventoryRecords();
        }

        /// <summary>
        /// Totals are recalculated before the inventory logs are produced, so header figures
        /// reflect the current lines.
        /// </summary>
        public void WillSave()
        {
            CalculateTotals();

            UpdateAnyInventoryRecords();
        }

        /// <summary>
        /// Status, date and isSubmitted are set before WillSave because GetCurrentImpact returns
        /// nothing for an unsubmitted order; in the reverse order no inventory logs would be
        /// created.
        /// </summary>
        public void SetStoreTransferAsReceived()
        {
            status = ReceivedOrderStatus.Recibido;
            SubmittedDate = DateTime.Now;
            isSubmitted = true;
            WillSave();
        }

        /// <summary>
        /// The inventory logs are added before base.OnSaving so they are already in the session
        /// when the object is committed.
        /// </summary>
        protected override void OnSaving()
        {
            UpdateAnyInventoryRecords();
            base.OnSaving();
        }


        /// <summary>
        /// Convert.ToInt32 on a null boxed value returns 0, so an order with no status reports 0.
        /// </summary>
        public int StatusInt => Convert.ToInt32(status);

        /// <summary>
        /// Resolved lazily from the ServiceLocator on first use and then cached; the setter lets a
        /// caller supply its own service instead.
        /// </summary>
        [NonPersistent]
        public IDefaultLocationService DefaultLocationService
        {
            get { return _defaultLocationService ?? (_defaultLocationService = ServiceLocator.Resolve<IDefaultLocationService>()); }
            set { _defaultLocationService = value; }
        }

        private IDefaultLocationService _defaultLocationService;
        private ProductLocation _defaultLocation;

        /// <summary>
        /// Cached after the first lookup. Because the ?? test treats null as missing, a lookup that
        /// returns null is repeated on every read.
        /// </summary>
        [NonPersistent]
        public ProductLocation DefaultLocation
        {
            get
            {
                return _defaultLocation
                    ?? (_defaultLocation = DefaultLocationService.GetDefaultLocationForPurchaseOrder(Session));
            }

            set { _defaultLocation = value; }
        }

        [NonPersistent]
        public bool AutoCalculateTotals { get; set; }


        #region Reverse Lookup


        /// <summary>
        /// Aggregated, so XPO saves and deletes the detail lines together with their order;
        /// inventoryLogs below are associated but not aggregated.
        /// </summary>
        [Association("ReceivedOrderDetailReceivedOrder", typeof(ReceivedOrderDetail)), Aggregated]
        public XPCollection<ReceivedOrderDetail> receivedOrderDetails
        {
            get { return GetCollection<ReceivedOrderDetail>("receivedOrderDetails"); }
        }

        [Association("ProductInventoryLogReceivedOrder", typeof(ProductInventoryLog))]
        public XPCollection<ProductInventoryLog> inventoryLogs
        {
            get { return GetCollection<ProductInventoryLog>("inventoryLogs"); }
        }

        [Association("ReceivedOrderLogs"), Aggregated]
        public XPCollection<ReceivedOrderLogEntry> LogEntries
        {
            get { return GetCollection<ReceivedOrderLogEntry>(nameof(LogEntries)); }
        }

        #endregion

        #region Methodes

        public override bool validate()
        {
            return base.validate();
        }

        /// <summary>
        /// Once any inventory log exists, the stock has been booked against the current location,
        /// so the location is locked.
        /// </summary>
        public bool CanChangeLocation()
        {
            return !inventoryLogs.Any();
        }

        public bool CanEdit()
        {
            return !_isSubmitted && !isVoided;
        }

        /// <summary>
        /// Always returns false, so this check never allows deletion.
        /// </summary>
        public bool canDelete()
        {
            return false;
        }

        public bool canSubmit()
        {
            return !isSubmitted && !isVoided;
        }

        public bool canVoid()
        {
            return (!isVoided);
        }

        public bool canUndoVoid()
        {
            return (isVoided);
        }

        /// <summary>
        /// Assigns a number only when none is set. The prefix is "RO", or "RTV" for return orders,
        /// followed by the year (the 00 format still prints all four digits), zero-padded month and
        /// day, and the id padded to five digits. For example, id 42 ends in "00042", while id
        /// 123456 keeps all six digits.
        /// </summary>
        public void setRONumber()
        {
            //   sRO + ??+ ??/?? + siguiente incremental + # unico.
            if (string.IsNullOrWhiteSpace(_ronumber))
            {
                var costumerNumber = "RO";

                if (type == ReceivedOrderType.RTV)
                {
                    costumerNumber = "RTV";
                }

                roNumber = $"{costumerNumber}{DateTime.Now.Year:00}{DateTime.Now.Month:00}{DateTime.Now.Day:00}{id:00000}";
            }
        }

        /// <summary>
        /// Same pattern as setRONumber but always with the "RTV" prefix; when damage is true, "-D"
        /// is appended, so id 7 ends in "00007-D".
        /// </summary>
        public void setRONumber2(bool damage)
        {
            //   RTV + ?? / ?? / ?? + siguiente incremental + # unico.
            if (string.IsNullOrWhiteSpace(_ronumber))
            {
                roNumber = $"{"RTV"}{DateTime.Now.Year:00}{DateTime.Now.Month:00}{DateTime.Now.Day:00}{id:00000}" + (damage ? "-D" : "");
            }
        }

        /// <summary>
        /// The id parameter hides the object's own id property. For example, consecutivo 7 and id
        /// "ABC" give "ST-000007-ABC".
        /// </summary>
        public void setSTNumber(string id, int consecutivo)
        {
            if (string.IsNullOrWhiteSpace(_ronumber))
            {
                roNumber = $"ST-{consecutivo.ToString("000000")}-{id}";
            }
        }

        /// <summary>
        /// The query runs against this object's Session, so the returned product belongs to the
        /// same session as the order. A missing id gives null.
        /// </summary>
        public Product getProductById(int productId)
        {
            Product prd;

            using (UnitOfWork uow = new UnitOfWork(Session.DataLayer))
            {
                prd = new XPQuery<Product>(Session).Where(p => p.id == productId).FirstOrDefault();
            }

            return prd;
        }

        public Product getProductByStyleNumber(string number)
        {
            Product prd;

            using (UnitOfWork uow = new UnitOfWork(Session.DataLayer))
            {
                // Both sides are upper-cased, so the style number match ignores case.
                prd = new XPQuery<Product>(Session).Where(p => p.styleNumber.ToUpper() == number.ToUpper()).FirstOrDefault();
            }

            return prd;
        }

        private PurchaseOrder getPurchaseOrderById(int id)
        {
            PurchaseOrder po;

            using (UnitOfWork uow = new UnitOfWork(Session.DataLayer))
            {
                po = new XPQuery<PurchaseOrder>(Session).Where(p => p.id == id).FirstOrDefault();
            }

            return po;
        }

        private ProductVendor getVendorById(int id)
        {
            ProductVendor vendor;

            using (UnitOfWork uow = new UnitOfWork(Session.DataLayer))
            {
                vendor = new XPQuery<ProductVendor>(Session).Where(p => p.id == id).FirstOrDefault();
            }

            return vendor;
        }

        /// <summary>
        /// Stamps modifiedTime, has each line recompute its own figures, then sums the lines into
        /// the four header totals. An order with no lines gets zeros rather than nulls, because Sum
        /// of an empty sequence is 0.
        /// </summary>
        public void CalculateTotals()
        {
            modifiedTime = DateTime.Now;

            foreach (var detail in receivedOrderDetails)
            {
                detail.CalculateTotals();
            }

            totalQty = receivedOrderDetails.Sum(d => d.qtyreceived);
            TotalCost = receivedOrderDetails.Sum(d => d.total);

            TotalQtyOrdered = receivedOrderDetails.Sum(d => d.qtyordered);
            TotalCostOrdered = receivedOrderDetails.Sum(d => d.totalOrdered);
        }

        public ProductLocation getLocationById(int id)
        {
            ProductLocation location;

            using (UnitOfWork uow = new UnitOfWork(Session.DataLayer))
            {
                location = new XPQuery<ProductLocation>(Session).Where(p => p.id == id).FirstOrDefault();
            }

            return location;
        }

        /// <summary>
        /// Loads the product by id, then finds the line whose product is that same object; returns
        /// null when the product or the line does not exist.
        /// </summary>
        public ReceivedOrderDetail getDetailByProductId(int prdId)
        {
            var prd = new XPQuery<Product>(Session).FirstOrDefault(p => p.id == prdId);

            return receivedOrderDetails.FirstOrDefault(p => p.product == prd);
        }

        /// <summary>
        /// Computed fresh from the lines rather than read from TotalCost. For example, lines of 3 ×
        /// 2.50 and 2 × 4.00 give 15.50.
        /// </summary>
        public decimal getTotalAmount()
        {
            return receivedOrderDetails.Sum(r => (r.qtyreceived * r.cost));
        }

        /// <summary>
        /// Returns the summed received quantity boxed as object.
        /// </summary>
        public object getTotalItems()
        {
            return receivedOrderDetails.Sum(r => r.qtyreceived);
        }

        /// <summary>
        /// Requires a non-null purchase order that has been submitted, and an order not yet linked
        /// to any purchase order; otherwise it throws before changing anything.
        /// </summary>
        public void LinkToPurchaseOrder(PurchaseOrder poToAssign)
        {
            if (poToAssign == null) throw new ArgumentNullException();

            if (po != null) throw new InvalidOperationException("A Purchase Order has already been assigned to this ReceiveOrder.");

            if (!poToAssign.isSubmitted) throw new InvalidOperationException("This Purchase Order has not been submitted, cannot assign to Receive Order");

            this.po = poToAssign;

            // Purchase order lines without a product are skipped. Each copied line takes the
            // quantity and total from the purchase order line but the cost from the product's
            // current cost, and qtyreceived is left at its default.
            foreach (var purchaseOrderDetail in po.purchaseOrderDetails.Where(pd => pd.product != null))
            {
                var rod = new ReceivedOrderDetail(Session)
                {
                    product = getProductById(purchaseOrderDetail.product.id),
                    qtyordered = purchaseOrderDetail.qtyordered,
                    ReceivedOrder = this,
                    total = purchaseOrderDetail.total,
                    cost = purchaseOrderDetail.product.cost
                };

                receivedOrderDetails.Add(rod);
            }
        }

        /// <summary>
        /// Nets received quantities per product at this order's single location. Pedido and
        /// Transferencia add stock and every other type removes it. For example, two lines for the
        /// same product receiving 5 and 3 give one impact of +8 for a Pedido, or -8 for an RTV.
        /// </summary>
        public IEnumerable<InventoryImpact> GetCurrentImpact()
        {
            var theImpacts = new List<InventoryImpact>();

            if (!isSubmitted)
            {
                return theImpacts;
            }

            if (isVoided)
            {
                return theImpacts;
            }

            foreach (var det in receivedOrderDetails)
            {
                var impact = theImpacts.FirstOrDefault(p =>
                    p.Product.id == det.product.id && p.ProductLocation.id == location.id);

                if (impact == null)
                {
                    impact = new InventoryImpact {Product = det.product, ProductLocation = location};
                    theImpacts.Add(impact);
                }

                if (type == ReceivedOrderType.Pedido || type == ReceivedOrderType.Transferencia)
                    impact.QtyOnHand += det.qtyreceived;
                else
                    impact.QtyOnHand -= det.qtyreceived;
            }
            return theImpacts;
        }

        /// <summary>
        /// Hands the current impact and the logs already attached to this order to
        /// InventoryLogCreator, which decides which records are proposed.
        /// </summary>
        public IEnumerable<ProposedInventoryRecord> GetProposedInventoryRecords()
        {
            var logCreator = new InventoryLogCreator();
            return logCreator.GetProposedLogRecords(GetCurrentImpact(), inventoryLogs);
        }

        /// <summary>
        /// Each proposed record becomes a log entry that is already posted, with the
        /// purchaseOrderReceived adjustment type and the proposed quantities copied as they are.
        /// </summary>
        public void CreateProposedInventoryRecords()
        {
            foreach (var proposedInventoryRecord in GetProposedInventoryRecords())
            {
                var log = new ProductInventoryLog(Session)
                {
                    ReceivedOrder = this,
                    adjustmentType = ProductInventoryLog.InventoryAdjustmentType.purchaseOrderReceived,
                    product = proposedInventoryRecord.Product,
                    productLocation = proposedInventoryRecord.ProductLocation,
                    qtyOnHand = proposedInventoryRecord.QtyOnHand,
                    qtyOnHandReserved = proposedInventoryRecord.QtyOnHandReserved,
                    qtyOnOrder = proposedInventoryRecord.QtyOnOrder,
                    qtyOnOrderReserved = proposedInventoryRecord.QtyOnOrderReserved,
                    posted = true,
                    createdTime = DateTime.Now
                };

                inventoryLogs.Add(log);
            }
        }

        /// <summary>
        /// An unknown id leaves vendor null, because the lookup uses FirstOrDefault.
        /// </summary>
        public void assignVendor(int _vendorId)
        {
            vendor = getVendorById(_vendorId);
        }

        /// <summary>
        /// An unknown id leaves location null, because the lookup uses FirstOrDefault.
        /// </summary>
        public void assignLocation(int _locationId)
        {
            location = getLocationById(_locationId);
        }

        /// <summary>
        /// Lines with qtyordered of 0 keep their received quantity; all other lines are set to
        /// receive exactly what was ordered, and then the totals are refreshed.
        /// </summary>
        public void receiveAllProducts()
        {
            foreach (var detail in receivedOrderDetails)
            {
                if (detail.qtyordered != 0)
                {
                    detail.qtyreceived = detail.qtyordered;
                }
            }
            CalculateTotals();
        }

        public bool detailExistsInGrid(int id)
        {
            var detail = getDetailByProductId(id);
            if (detail != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true only when a new line is added. A null product adds nothing and returns
        /// false. If a line for the product already exists, only its qtyreceived is overwritten and
        /// the result is false.
        /// </summary>
        public bool addNewDetail(Product product, int qtyOrdered = 0, int qtyReceived = 0)
        {
            var detail = product == null ? null : receivedOrderDetails.FirstOrDefault(p => p.product.id == product.id);

            if (detail == null)
            {
                detail = new ReceivedOrderDetail(Session) { ReceivedOrder = this, product = product };

                if (detail.product != null)
                {
                    detail.cost = detail.product.cost;
                    detail.qtyordered = qtyOrdered;
                    detail.qtyreceived = qtyReceived;
                    // The total follows the ordered quantity, so cost 2.50 with qtyOrdered 4 gives
                    // 10.00. For RTV orders the received quantity is then forced to match the
                    // ordered quantity.
                    detail.total = detail.cost * detail.qtyordered;

                    if (type == ReceivedOrderType.RTV) detail.qtyreceived = detail.qtyordered;

                    receivedOrderDetails.Add(detail);
                    return true;
                }

                return false;
            }

            detail.qtyreceived = qtyReceived;
            return false;
        }

        /// <summary>
        /// Only TransferenciaRecibida orders are accepted. A new line starts with qtyordered 0.
        /// Each call adds to qtyreceived, so adding 3 and then 2 gives 5, and the cost is refreshed
        /// from the product each time. The line total is not updated here.
        /// </summary>
        public void AddNewTransferOutDetail(Product product, int qty)
        {
            if (type != ReceivedOrderType.TransferenciaRecibida)
            {
                throw new InvalidOperationException("this is not a transfer out order");
            }

            var detail = receivedOrderDetails.FirstOrDefault(p => p.product == product);

            if (detail == null)
            {
                detail = new ReceivedOrderDetail(Session) { ReceivedOrder = this, product = product, qtyordered = 0 };
                receivedOrderDetails.Add(detail);
            }

            detail.cost = detail.product.cost;
            detail.qtyreceived += qty;
        }

        /// <summary>
        /// Returns false for an unknown product id and true only when a new line was created.
        /// Repeated calls accumulate qtyordered and recompute the total. For example, cost 4, an
        /// existing qtyordered of 2 and a qty of 3 give qtyordered 5 and a total of 20.
        /// </summary>
        public bool addNewDetail(int productId, int qty = 0)
        {
            var newDetailWasAdded = false;
            var prd = getProductById(productId);
            if (prd == null) return false;

            var detail = receivedOrderDetails.FirstOrDefault(p => p.product == prd);

            if (detail == null)
            {
                detail = new ReceivedOrderDetail(Session);
                detail.ReceivedOrder = this;
                detail.product = prd;
                detail.qtyordered = 0;
                receivedOrderDetails.Add(detail);
                newDetailWasAdded = true;
            }

            detail.cost = detail.product.cost;
            detail.qtyordered += qty;
            detail.total = detail.cost * detail.qtyordered;

            //El qty Received only is in the grid, when the product is added. there is no scanner qty field,
            //so we need to assign the same qty in ordered and receive.
            switch (type)
            {
                case ReceivedOrderType.Pedido:
                case ReceivedOrderType.RTV:
                case ReceivedOrderType.Transferencia:
                case ReceivedOrderType.TransferenciaRecibida:
                    if (type == ReceivedOrderType.RTV) detail.qtyreceived = detail.qtyordered;

                    return newDetailWasAdded;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The match on style number ignores case. When no product matches, prd.id throws and the
        /// catch returns false; the catch also turns any exception from the id overload into false.
        /// </summary>
        public bool addNewDetail(String styleNumber)
        {
            try
            {
                var prd = new XPQuery<Product>(Session).FirstOrDefault(p => p.styleNumber.ToUpper() == styleNumber.ToUpper());
                return addNewDetail(prd.id);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Works like the single-argument overload but adds qty to the ordered quantity; any
        /// failure, including an unknown style number, returns false.
        /// </summary>
        public bool addNewDetail(String styleNumber, int qty)
        {
            try
            {
                var prd = new XPQuery<Product>(Session).FirstOrDefault(p => p.styleNumber.ToUpper() == styleNumber.ToUpper());
                return addNewDetail(prd.id, qty);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds one line for each inventory row at this order's location with positive stock on
        /// hand, ordering the full on-hand amount at the product's cost. Existing lines are not
        /// checked, so each call adds a new set of lines. qtyreceived is not set here.
        /// </summary>
        public void prefillRTVDetails()
        {
            foreach (var log in new XPQuery<CurrentProductInventory>(Session).Where(p => p.productLocation == location && p.qtyOnHand > 0).ToList())
            {
                var detail = new ReceivedOrderDetail(Session);
                detail.cost = log.product.cost;
                detail.product = new XPQuery<Product>(Session).FirstOrDefault(p => p.id == log.product.id);
                detail.qtyordered = log.qtyOnHand;
                detail.ReceivedOrder = this;
                detail.total = detail.qtyordered * detail.cost;
                receivedOrderDetails.Add(detail);
            }
        }

        /// <summary>
        /// Re-reads each product's current cost from the session. Here the total uses qtyreceived,
        /// whereas the add methods base it on qtyordered.
        /// </summary>
        public void UpdateCost()
        {
            foreach (var detail in receivedOrderDetails)
            {
                detail.cost = new XPQuery<Product>(Session).FirstOrDefault(p => p.id == detail.product.id).cost;
                detail.total = detail.cost * detail.qtyreceived;
            }
        }
        #endregion

        #region Dto

        /// <summary>
        /// Optional references become null master ids through ?. and dates are converted with
        /// AsRepV3DateTime. The LogEntries projection is left deferred, so it is evaluated when
        /// enumerated, while Details is copied into a list at this point.
        /// </summary>
        public StoreReceivedOrderDto AsCharmObject()
        {
            var charmObject = new StoreReceivedOrderDto
            {
                Gid = this.Gid,
                BillDate = billDate.AsRepV3DateTime(),
                CreditBalance = creditBalance,
                Freight = freight,
                IsSubmitted = isSubmitted,
                IsVoided = isVoided,
                Number = roNumber,
                Type = type,
                InvoiceNumber = invoiceNumber,
                ProductLocationMasterId = this.location?.id,
                PurchaseOrderMasterId = this.po?.id,
                VendorMasterId = this.vendor?.id,
                SubmittedDate = SubmittedDate.AsRepV3DateTime(),
                CreatedByMasterId = createdBy?.id,
                CreatedTime = createdTime.AsRepV3DateTime(),
                ModifiedTime = modifiedTime.AsRepV3DateTime(),
                ModifiedByMasterId = modifiedBy?.id,
                MasterId = this.id,
                Comments = this.comments,
                Name = this.ShippingTrackingNumber,
                LogEntries = LogEntries.Select(d => new StoreReceivedOrderLogEntryDto
                {
                    Gid = d.Gid,
                    MasterId = d.id,
                    Message = d.Message,
                    TimeStamp = d.TimeStamp.AsRepV3DateTime(),
                }),
                BoxBarcodeNumber = BoxBarCodeNumber,
                ShippingTrackingNumber = ShippingTrackingNumber,
                InterStoreTransferMasterId = InterStoreTransferMasterId,
                RefStoreCode = RefStoreCode,
                RefStoreInternationalId = RefStoreInternationalId,
                RefStoreMasterId = RefStoreMasterId,
                Status = status,
                PickedUpDate = pickedupDate.AsRepV3DateTime(),
                TotalQty = totalQty,
                ReceiveAllAndAdjust = ReceiveAllAndAdjust,
                RtvType = rtvType,
                TotalCost = TotalCost,
                TotalCostOrdered = TotalCostOrdered,
                TotalQtyOrdered = TotalQtyOrdered,
                Details = receivedOrderDetails.Select(d => new StoreReceivedOrderDetailDto
                {
                    Gid = d.gid,
                    ItemCost = d.cost,
                    QtyOrdered = d.qtyordered,
                    QtyReceived = d.qtyreceived,
                    StyleNumber = d.product?.styleNumber,
                    Title = d.product?.title,
                    TotalCost = d.total,
                    MasterId = d.id,
                    ProductMasterId = d.product?.id
                }).ToList(),
            };

            return charmObject;
        }

        /// <summary>
        /// The explicit interface member hands back the typed DTO as object for the replication
        /// interface.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        /// <summary>
        /// Maps each known status to its localized resource text; a null status or any value not
        /// listed gives an empty string.
        /// </summary>
        [NonPersistent]
        public string TransferStatusText
        {
            get
            {
                var statusText = string.Empty;
                switch (status)
                {
                    case ReceivedOrderStatus.Borrador:
                        statusText = Properties.Resources.ReceivedOrderDraft;
                        break;
                    case ReceivedOrderStatus.Preparando:
                        statusText = Properties.Resources.ReceivedOrderPreparing;
                        break;
                    case ReceivedOrderStatus.ListoParaRecoger:
                        statusText = Properties.Resources.ReceivedOrderReadyForPickup;
                        break;
                    case ReceivedOrderStatus.EnTransito:
                        statusText = Properties.Resources.ReceivedOrderInTransit;
                        break;
                    case ReceivedOrderStatus.Recibido:
                        statusText = Properties.Resources.ReceivedOrderReceived;
                        break;
                    case ReceivedOrderStatus.Cancelado:
                        statusText = Properties.Resources.ReceivedOrderCancelled;
                        break;
                    case ReceivedOrderStatus.Enviado:
                        statusText = Properties.Resources.ReceivedOrderSent;
                        break;
                };

                return statusText;
            }
        }
        #endregion
    }
}
