/*
 * Models a purchase order as an XPO persistent object that owns its detail lines, inventory log
 * records and log entries, and links to received orders. Lines are added through addDetail, which
 * merges repeat products into one line. Submit, UnSubmit and Close move status through guarded
 * transitions, and each guard returns a CanDoOperationState. Before every save the order
 * recomputes its status and received quantities from submitted received orders. It then appends
 * posted inventory logs for the difference between its current on-order impact and the logs
 * already posted. AsCharmObject projects the order, its lines and its log entries into a
 * replication DTO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Specs.Store;
using System.Data;
using Galtefen.Charm.Objects.DTO;
using Galtefen.JSMS.Business.Infrastructure;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Properties;
using Galtefen.JSMS.Business.Services.ProductLocations;
using Galtefen.JSMS.Business.Services.Store.InventoryLog;

namespace Galtefen.JSMS.Business.Model {
    #region M2
    public class PurchaseOrder : BaseBOWithGid, IRepV3RootEntityReplicatedToSlave<StorePurchaseOrderDto> {
        #region Service Impl
        /// <summary>
        /// Backing field for the location service; it stays null until the first read unless a
        /// caller assigns a service through the setter beforehand.
        /// </summary>
        private IDefaultLocationService _defaultLocationService;
        [NonPersistent]
        public IDefaultLocationService DefaultLocationService {
            // Resolved through ServiceLocator on first read and cached for the life of this
            // instance.
            get => _defaultLocationService ??= ServiceLocator.Resolve<IDefaultLocationService>();
            set => _defaultLocationService = value;
        }
        #endregion
        #region Processes
        /// <summary>
        /// Cached default location used by GetCurrentImpact and CanSubmit; every inventory impact
        /// of this order is booked against it.
        /// </summary>
        private ProductLocation _defaultLocation;

        [NonPersistent]
        public ProductLocation DefaultLocation
        {
            // Because of ??=, a null answer from the service is not cached, so each read repeats
            // the lookup until a location is found.
            get => _defaultLocation ??= DefaultLocationService.GetDefaultLocationForPurchaseOrder(Session);
            set => _defaultLocation = value;
        }
        #endregion
        #region Calculated persistent properties

        /// <summary>
        /// Computed from the current detail lines on every read; it is not stored, and an order
        /// with no lines gives 0.
        /// </summary>
        [NonPersistent]
        public decimal totalVendorCost
        {
            get
            {
                return purchaseOrderDetails.Sum(pd => pd.totalVendorCost);
            }
        }
        [NonPersistent]
        public decimal total
        {
            get
            {
                return purchaseOrderDetails.Sum(pd => pd.total);
            }
        }
        /// <summary>
        /// Numeric value of the status enum.
        /// </summary>
        [NonPersistent]
        public int statusAsInt
        {
            get
            {
                return Convert.ToInt32(this.status);
            }
        }
        /// <summary>
        /// Numeric value of the type enum.
        /// </summary>
        [NonPersistent]
        public int typeAsInt
        {
            get
            {
                return Convert.ToInt32(this.type);
            }
        }
        #endregion
        /// <summary>
        /// Explicit interface member that forwards to the typed AsCharmObject, so replication code
        /// that expects an object gets the same DTO.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject() {
            return AsCharmObject();
        }
        #region CanDelete, CanEdit
        /// <summary>
        /// Deletion is blocked once the isSubmitted flag is set by Submit; UnSubmit clears the flag
        /// again.
        /// </summary>
        public bool canDelete() {
            if (isSubmitted) return false;
            return true;
        }
        /// <summary>
        /// Same rule as canDelete: editing is allowed only while isSubmitted is false.
        /// </summary>
        public bool CanEdit() {
            if (isSubmitted) return false;
            return true;
        }
        #endregion
        #region Technical methods
        /// <summary>
        /// Assigns a number only when none exists, so repeated calls keep the first one. The number
        /// is "PO", then the full year (the "00" format pads but never truncates), a two-digit
        /// month and day, and the current id padded to five digits. For id 42 it ends in "00042".
        /// </summary>
        public void setPONumber() {
            if (String.IsNullOrWhiteSpace(_ponumber))
            {
                poNumber = string.Format("{4}{0}{1}{2}{3}", DateTime.Now.Year.ToString("00"), DateTime.Now.Month.ToString("00"), DateTime.Now.Day.ToString("00"), id.ToString("00000"), "PO");
            }
        }
        /// <summary>
        /// Draft orders are left untouched. Only Submitted and PartiallyReceived switch between
        /// each other. The order becomes PartiallyReceived while any received order is submitted
        /// and falls back to Submitted when none is. Other statuses keep their value, but their
        /// line quantities are still refreshed.
        /// </summary>
        public void UpdateStatusAndDetailsFromReceivedOrders() {
            if (this.status == PurchaseOrderStatus.Draft) {
                return;
            }
            if (this.status == PurchaseOrderStatus.PartiallyReceived || this.status == PurchaseOrderStatus.Submitted) {
                this.status = this.ReceivedOrders.Any(ro => ro.isSubmitted) ? PurchaseOrderStatus.PartiallyReceived : PurchaseOrderStatus.Submitted;
            }
            // Each line's qtyreceived is recomputed from scratch, not incremented. For example,
            // two submitted receipts with 3 and 2 of the line's product give 5. A line without a
            // product matches nothing and gets 0.
            foreach (var detail in this.purchaseOrderDetails) {
                var qty = this.ReceivedOrders.Where(ro => ro.isSubmitted).
                    SelectMany(ro => ro.receivedOrderDetails).
                    Where(rod => rod.product.id == detail.product?.id).
                    Sum(rod => rod.qtyreceived);
                detail.qtyreceived = qty;
            }
        }
        #region Search Methods
        /// <summary>
        /// Returns true only when a new line was created. Merging into an existing line returns
        /// false, as does a null product when no productless line exists. A merge adds the quantity
        /// and recomputes both totals: 2 units at cost 10 give a total of 20, and adding 3 more
        /// gives 5 units and 50.
        /// </summary>
        public bool addDetail(Product prd, int qty = 0) {
            // Products are matched by reference within this session, so a null prd would merge
            // into an existing line that has no product.
            var pd = this.purchaseOrderDetails.FirstOrDefault(p => p.product == prd);
            if (pd == null) {
                pd = new PurchaseOrderDetail(this.Session);
                pd.purchaseOrder = this;
                pd.product = prd;
                // Cost, title, style number and vendor cost are copied from the product at the
                // moment of adding, so later product price changes do not reach existing lines.
                if (pd.product != null) {
                    pd.cost = pd.product.cost;
                    pd.title = pd.product.title;
                    pd.styleNumber = pd.product.styleNumber;
                    pd.vendorCost = pd.product.vendorCost;
                    pd.qtyordered = qty;
                    pd.total = pd.cost * pd.qtyordered;
                    pd.totalVendorCost = pd.vendorCost * pd.qtyordered;
                    // Each newly added line overwrites the order's vendor with that product's
                    // vendor.
                    this.vendor = pd.product.vendor;
                    this.purchaseOrderDetails.Add(pd);
                    return true;
                }
                else {
                    return false;
                }
            }
            else {
                pd.qtyordered = pd.qtyordered + qty;
                pd.total = pd.cost * pd.qtyordered;
                pd.totalVendorCost = pd.vendorCost * pd.qtyordered;
                return false;
            }
        }
        public bool addNewDetail(int productId, int qty) {
            Product prd = this.getProductById(productId);
            return this.addDetail(prd, qty);
        }
        public bool addNewDetail(int productId) {
            Product prd = this.getProductById(productId);
            return this.addDetail(prd, 0);
        }
        /// <summary>
        /// Style numbers are matched case-insensitively, and the line is added with quantity 0.
        /// </summary>
        public bool addNewDetail(string styleNumber) {
            Product prd = this.Session.Query<Product>().FirstOrDefault(p => p.styleNumber.ToUpper() == styleNumber.ToUpper());
            return this.addDetail(prd);
        }
        /// <summary>
        /// Looks the product up through this order's Session and returns null when no product has
        /// that id.
        /// </summary>
        public Product getProductById(int productId) {
            Product result;
            using (UnitOfWork unit = new UnitOfWork(Session.DataLayer)) {
                result = this.Session.Query<Product>().Where(p => p.id == productId).FirstOrDefault();
            }
            return result;
        }
        /// <summary>
        /// Case-insensitive style-number lookup through the order's Session; returns null when
        /// nothing matches.
        /// </summary>
        public Product getProductByStyleNumber(string number) {
            Product result;
            using (UnitOfWork unit = new UnitOfWork(Session.DataLayer)) {
                result = this.Session.Query<Product>().Where(p => p.styleNumber.ToUpper() == number.ToUpper()).FirstOrDefault();
            }
            return result;
        }
        /// <summary>
        /// True when a line exists for the product with that id.
        /// </summary>
        public bool detailExistsInGrid(int id) {
            if (this.getDetailByProductId(id) != null) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Loads the product and then matches lines by reference. An unknown id gives a null
        /// product, which matches only a line without a product.
        /// </summary>
        public PurchaseOrderDetail getDetailByProductId(int prdId) {
            Product prd = this.Session.Query<Product>().FirstOrDefault(p => p.id == prdId);
            return this.purchaseOrderDetails.FirstOrDefault(p => p.product == prd);
        }
        /// <summary>
        /// Returns the vendor with that id, or null.
        /// </summary>
        public ProductVendor getVendorById(int p) {
            return this.Session.Query<ProductVendor>().FirstOrDefault(v => v.id == p);
        }
        #endregion
        #endregion

        #region Replication
        /// <summary>
        /// Lines and log entries are ordered by id so the DTO lists them in a stable order. A line
        /// without a loaded product falls back to its own stored ProductGid. The Select projections
        /// are lazy LINQ sequences, so they read the collections when the DTO is enumerated.
        /// </summary>
        public StorePurchaseOrderDto AsCharmObject() {
            return new StorePurchaseOrderDto
            {
                Gid = Gid,
                AcknowledgedDate = DtoHelper.AsRepV3DateTime(ackTime),
                Name = name,
                Number = poNumber,
                InvoiceNumber = invoiceNumber,
                Status = status,
                Type = type,
                Vendor = vendor?.Gid,
                ShippingAddress = ShippingAddress?.Gid,
                SubmittedDate = DtoHelper.AsRepV3DateTime(orderDate),
                Details = purchaseOrderDetails.OrderBy(i => i.id).Select(d => new StorePurchaseOrderDetailDto
                {
                    Gid = d.Gid,
                    ItemCost = d.cost,
                    ProductGid = d.product?.Gid ?? d.ProductGid,
                    QtyOrdered = d.qtyordered,
                    StyleNumber = d.styleNumber,
                    Title = d.title,
                    TotalCost = d.total,
                    MasterId = d.id
                }),
                LogEntries = LogEntries.OrderBy(i => i.id).Select(d => new StorePurchaseOrderLogEntryDto
                {
                    Gid = d.Gid,
                    TimeStamp = DtoHelper.AsRepV3DateTime(d.TimeStamp),
                    Message = d.Message,
                    MasterId = d.id
                }),
                CreatedBy = createdBy?.Gid,
                CreatedTime = DtoHelper.AsRepV3DateTime(createdTime),
                ModifiedTime = DtoHelper.AsRepV3DateTime(modifiedTime),
                ModifiedBy = modifiedBy?.Gid,
                MasterId = id,
                BillDate = DtoHelper.AsRepV3DateTime(billDate),
                Comments = comments,
                CreditBalance = creditBalance,
                Freight = freight,
                IsSubmitted = isSubmitted,
                ShipMethod = ShipMethod
            };
        }
        public void UpdateFromCharmObject(StorePurchaseOrderDto dto) {
        }
        #endregion

        #region Properties

        private string _name;
        private ProductVendor _vendor;
        private String _ponumber;
        private DateTime? _orderDate;
        private PurchaseOrderType _type;
        private decimal _total;
        private decimal _freight;
        private string _invoiceNumber;
        private DateTime _billDate;
        private decimal _creditBalance;
        private DateTime? _transmitDt;
        private DateTime? _ackTime;
        private byte[] _ackFile;
        private PurchaseOrderShipMethod _shipMethod;
        private ProductVendorShippingAddress _shippingAddress;

        public PurchaseOrderShipMethod ShipMethod {
            get => _shipMethod;
            set => SetPropertyValue(nameof(ShipMethod), ref _shipMethod, value);
        }

        [Persistent("ShippingAddress_Id")]
        public ProductVendorShippingAddress ShippingAddress {
            get => _shippingAddress;
            set => SetPropertyValue(nameof(ShippingAddress), ref _shippingAddress, value);
        }

        public DateTime? ackTime {
            get => _ackTime;
            set => SetPropertyValue(nameof(ackTime), ref _ackTime, value);
        }
        public DateTime? transmitDt {
            get => _transmitDt;
            set => SetPropertyValue(nameof(transmitDt), ref _transmitDt, value);
        }

        public DateTime billDate {
            get => _billDate;
            set => SetPropertyValue(nameof(billDate), ref _billDate, value);
        }
        /// <summary>
        /// Plain auto-property, so unlike the SetPropertyValue setters it raises no change
        /// notification; Submit sets it and UnSubmit clears it.
        /// </summary>
        public bool isSubmitted { get; set; }

        public string invoiceNumber {
            get => _invoiceNumber;
            set => SetPropertyValue(nameof(invoiceNumber), ref _invoiceNumber, value);
        }

        public decimal freight {
            get => _freight;
            set => SetPropertyValue(nameof(freight), ref _freight, value);
        }

        public decimal creditBalance {
            get => _creditBalance;
            set => SetPropertyValue(nameof(creditBalance), ref _creditBalance, value);
        }

        [Size(80)]
        public string name {
            get => _name;
            set => SetPropertyValue(nameof(name), ref _name, value);
        }
        public string poNumber {
            get => _ponumber;
            set => SetPropertyValue(nameof(poNumber), ref _ponumber, value);
        }
        public DateTime? orderDate {
            get => _orderDate;
            set => SetPropertyValue(nameof(orderDate), ref _orderDate, value);
        }
        /// <summary>
        /// New orders start in Draft; the constructor sets the same value again.
        /// </summary>
        private PurchaseOrderStatus _status = PurchaseOrderStatus.Draft;
        public PurchaseOrderStatus status
        {
            get => _status;
            set => SetPropertyValue(nameof(status), ref _status, value);
        }
        public PurchaseOrderType type {
            get => _type;
            set => SetPropertyValue(nameof(type), ref _type, value);
        }
        public ProductVendor vendor {
            get => _vendor;
            set => SetPropertyValue(nameof(vendor), ref _vendor, value);
        }

        /// <summary>
        /// Sum of ordered quantities across lines, or 0 when the collection is null.
        /// </summary>
        public int TotalItemsSend => purchaseOrderDetails == null ? 0 : purchaseOrderDetails.Sum(x => x.qtyordered);

        /// <summary>
        /// Sum of the received quantities last computed by
        /// UpdateStatusAndDetailsFromReceivedOrders.
        /// </summary>
        public int TotalItemsReceived => purchaseOrderDetails == null ? 0 : purchaseOrderDetails.Sum(x => x.qtyreceived);
        #endregion


        #region Associations
        /// <summary>
        /// Aggregated, so XPO saves and deletes these lines together with the order.
        /// </summary>
        [Association("PurchaseOrderDetailPurchaseOrder", typeof(PurchaseOrderDetail)), Aggregated]
        public XPCollection<PurchaseOrderDetail> purchaseOrderDetails
        {
            get { return GetCollection<PurchaseOrderDetail>(); }
        }
        /// <summary>
        /// Posted logs in this collection are the baseline that GetProposedInventoryRecords
        /// compares against.
        /// </summary>
        [Association("ProductInventoryLogPurchaseOrder", typeof(ProductInventoryLog)), Aggregated]
        public XPCollection<ProductInventoryLog> inventoryLogs
        {
            get { return GetCollection<ProductInventoryLog>(); }
        }
        
        [Association("PurchaseOrderLogs"), Aggregated]
        public XPCollection<PurchaseOrderLogEntry> LogEntries
        {
            get { return GetCollection<PurchaseOrderLogEntry>(); }
        }
        /// <summary>
        /// Not aggregated: received orders are only linked. Only those marked isSubmitted affect
        /// status, received quantities and impact.
        /// </summary>
        [Association("PurchaseOrderReceivedORders")]
        public XPCollection<ReceivedOrder> ReceivedOrders {
            get {return GetCollection<ReceivedOrder>();}
        }
        #endregion

        #region Constructors and Business Methods
        public const int CurrentModelVersion = 1;

        /// <summary>
        /// New orders begin as Normal drafts.
        /// </summary>
        public PurchaseOrder(Session s) : base(s) {
            status = PurchaseOrderStatus.Draft;
            type = PurchaseOrderType.Normal;
        }

        #region Behaviors Persisting Current Impact

        /// <summary>
        /// Draft and Closed orders have no impact; every other status counts as stock on order.
        /// Ordered quantities are summed per product at the default location, and received
        /// quantities from submitted receipts are subtracted with a floor of zero. For example, 10
        /// ordered less receipts of 4 and 8 gives 6, then -2, which is clamped to 0. Received
        /// products that have no order line are ignored.
        /// </summary>
        public IEnumerable<InventoryImpact> GetCurrentImpact()
        {
            var impact = new List<InventoryImpact>();
            if (status == PurchaseOrderStatus.Closed || status == PurchaseOrderStatus.Draft) return impact;

            foreach (var det in purchaseOrderDetails.Where(pd => pd.product != null))
            {
                // Every entry uses DefaultLocation, so in effect this groups by product; lines
                // without a product were filtered out above.
                var p = impact.FirstOrDefault(p => p.Product.id == det.product.id && p.ProductLocation.id == DefaultLocation.id);
                if (p == null)
                {
                    p = new InventoryImpact() { Product = det.product, ProductLocation = DefaultLocation };
                    impact.Add(p);
                }
                p.QtyOnOrder += det.qtyordered;
            }

            // Subtract Received
            foreach(var det in ReceivedOrders.Where(ro => ro.isSubmitted).SelectMany(ro => ro.receivedOrderDetails))
            {
                var imp = impact.FirstOrDefault(p => p.Product.id == det.product.id && p.ProductLocation.id == DefaultLocation.id);
                if(imp != null)
                {
                    imp.QtyOnOrder -= det.qtyreceived;
                    if(imp.QtyOnOrder < 0) { imp.QtyOnOrder = 0; }
                }
            }

            return impact;
        }
        /// <summary>
        /// Compares the freshly computed impact with posted logs only; unposted logs are not part
        /// of the baseline.
        /// </summary>
        public IEnumerable<ProposedInventoryRecord> GetProposedInventoryRecords()
        {
            var logCreator = new InventoryLogCreator();
            return logCreator.GetProposedLogRecords(this.GetCurrentImpact(), this.inventoryLogs.Where(l => l.posted));
        }
        /// <summary>
        /// Each proposed record becomes a posted log of type purchaseOrderSubmitted, stamped with
        /// the current time. Because the new logs are posted, they join the baseline for the next
        /// call.
        /// </summary>
        public void CreateProposedInventoryRecords()
        {
            foreach (var rec in GetProposedInventoryRecords())
            {
                ProductInventoryLog log = new ProductInventoryLog(Session)
                {
                    purchaseOrder = this,
                    adjustmentType = ProductInventoryLog.InventoryAdjustmentType.purchaseOrderSubmitted,
                    product = rec.Product,
                    productLocation = rec.ProductLocation,
                    qtyOnHand = rec.QtyOnHand,
                    qtyOnHandReserved = rec.QtyOnHandReserved,
                    qtyOnOrder = rec.QtyOnOrder,
                    qtyOnOrderReserved = rec.QtyOnOrderReserved,
                    posted = true,
                    createdTime = DateTime.Now
                };
                inventoryLogs.Add(log);
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Runs the same two steps as OnSaving, in the same order, for callers that need them
        /// before saving.
        /// </summary>
        public void WillSave()
        {
            this.UpdateStatusAndDetailsFromReceivedOrders();
            this.CreateProposedInventoryRecords();
        }
        /// <summary>
        /// Refreshes status and received quantities, appends inventory logs, and only then lets the
        /// base class continue the save.
        /// </summary>
        protected override void OnSaving()
        {
            this.UpdateStatusAndDetailsFromReceivedOrders();
            this.CreateProposedInventoryRecords();
            base.OnSaving();
        }

        /// <summary>
        /// Lets a received order that is being saved refresh this order with the same two steps,
        /// since receipts change both status and impact.
        /// </summary>
        internal void OnReceiveOrderSaving()
        {
            UpdateStatusAndDetailsFromReceivedOrders();
            CreateProposedInventoryRecords();
        }
        #endregion

        #region Document Commands
        /// <summary>
        /// Checks run in a fixed order, and the first failure's message is returned: no lines, then
        /// not Draft, then no default location, then no vendor, then an electronic order without a
        /// shipping address.
        /// </summary>
        public CanDoOperationState CanSubmit()
        {
            if (purchaseOrderDetails.Count == 0) {
                return CanDoOperationState.False(Properties.Resources.PurchaseOrder_CanSubmit_Nothing_to_submit);
            }
            if (status != PurchaseOrderStatus.Draft) {
                return CanDoOperationState.False(Properties.Resources.OnlyAPOInDraftStatusMayBeSubmitted);
            }

            if (DefaultLocation == null) {
                return CanDoOperationState.False(Properties.Resources.AProductLocationHasNotBeenSetForPurchaseOrders);
            }
            if (vendor == null) {
                return CanDoOperationState.False(Properties.Resources.PurchaseOrder_CanSubmit_VendorIsNotSet);
            }
            // A shipping address is required only for electronic orders whose vendor has at least
            // one shipping address.
            if (vendor?.ShippingAddresses?.Count() > 0 && ShippingAddress == null && type == PurchaseOrderType.Electronic)
            {
                return CanDoOperationState.False("Shipping Address must be set on electronic orders.");
            }
            return CanDoOperationState.True;
        }
        /// <summary>
        /// Electronic orders go to Transmission and all others to Submitted. orderDate is stamped,
        /// and each line's ordered quantity is copied to transmittedQty as a snapshot of what was
        /// sent.
        /// </summary>
        public void Submit() {
            CanSubmit().ThrowIfFalse();
            if (this.type == PurchaseOrderType.Electronic) {
                this.status = PurchaseOrderStatus.Transmission;
            }
            else {
                this.status = PurchaseOrderStatus.Submitted;
            }
            orderDate = DateTime.Now;
            this.isSubmitted = true;

            foreach (var pd in this.purchaseOrderDetails)
            {
                pd.transmittedQty = pd.qtyordered;
            }
        }

        /// <summary>
        /// Based on status rather than the isSubmitted flag. An order closed straight from Draft
        /// returns true here while isSubmitted stays false.
        /// </summary>
        public bool IsSubmitted()
        {
            return this.status != PurchaseOrderStatus.Draft;
        }

        /// <summary>
        /// Normal orders can be unsubmitted only from Submitted, and Electronic orders never can.
        /// Types other than these two pass both checks.
        /// </summary>
        public CanDoOperationState CanUnSubmit() {
            if (type == PurchaseOrderType.Normal && status != PurchaseOrderStatus.Submitted) {
                return CanDoOperationState.False(
                    Properties.Resources.PurchaseOrder_CanUnSubmit_CanOnlyUnsubmitASubmittedPOWithNoReceivedOrders);
            }
            if (type == PurchaseOrderType.Electronic) {
                return CanDoOperationState.False(Properties.Resources.PurchaseOrder_CanUnSubmit_OrderHasAlreadyBeenElectronicallySubmitted);
            }
            return CanDoOperationState.True;
        }

        /// <summary>
        /// The type can change only in Draft, because Submit picks the next status from the type.
        /// </summary>
        public CanDoOperationState CanChangeType() {
            if (status != PurchaseOrderStatus.Draft) {
                return CanDoOperationState.False(Properties.Resources.PurchaseOrder_CanChangeType_CanOnlyChangeTypeInDraftStatus);
            }
            return CanDoOperationState.True;
        }
        /// <summary>
        /// Reverses Submit: the order returns to Draft, the flag is cleared and every line's
        /// transmittedQty is reset to 0. orderDate keeps its value.
        /// </summary>
        public void UnSubmit() {
            CanUnSubmit().ThrowIfFalse();
            this.status = PurchaseOrderStatus.Draft;
            this.isSubmitted = false;
            foreach (var pd in this.purchaseOrderDetails)
            {
                pd.transmittedQty = 0;
            }
        }

        /// <summary>
        /// Closing is allowed from Submitted, PartiallyReceived, Acknowledged or Draft. Any other
        /// status, including Closed and Transmission, is rejected with the same message.
        /// </summary>
        public CanDoOperationState CanClose() {
            if ((status != PurchaseOrderStatus.Submitted) && (status != PurchaseOrderStatus.PartiallyReceived) && (status != PurchaseOrderStatus.Acknowledged) && (status != PurchaseOrderStatus.Draft)) {
                return CanDoOperationState.False(Properties.Resources.PurchaseOrder_CanClose_OrderIsAlreadyClosed);
            }
            return CanDoOperationState.True;
        }
        /// <summary>
        /// A closed order has no impact in GetCurrentImpact, so logs proposed on the next save
        /// reflect that.
        /// </summary>
        public void Close() {
            CanClose().ThrowIfFalse();
            this.status = PurchaseOrderStatus.Closed;
        }
        #endregion
        #endregion
    }
    #endregion
}
