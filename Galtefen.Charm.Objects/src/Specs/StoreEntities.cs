/*
 * Declares the contracts shared for store-side records: price-list status, replication entity
 * kinds, store users, groups and logs, promotions, inventory and receiving, iPad provisioning and
 * books, payment types, and transaction enums. It holds only interfaces and enums, so all
 * behaviour lives in their implementers. The types sit in namespaces nested under
 * Galtefen.Charm.Objects.Specs, one of them named System, so they are reached as
 * Specs.Store.Promotions, Specs.System and so on. Many enums give several names to one value.
 * Those names are interchangeable because an enum stores and compares only the number.
 */
using System;
using System.Collections.Generic;

using Galtefen.Charm.Objects.Customers;
using Galtefen.Charm.Objects.Invoices;
using Galtefen.Charm.Objects.Global;
using Galtefen.Charm.Objects.Products;

namespace Galtefen.Charm.Objects.Specs
{
namespace Store.Status
{
    /// <summary>
    /// Holds the price-list state a store reports. The counts and the active revision are
    /// read-only. StoreTimeStamp is the only member declared here with a setter, so it can be
    /// stamped after the rest is built.
    /// </summary>
    public interface IStorePriceListStatus : IIdentifiedByGid
    {
        Guid ActivePriceListGid { get; }
        int ActivePriceListRev { get; }
        /// <summary>
        /// The revision time is a string, not a DateTime, so callers must parse it themselves to
        /// sort or compare by time.
        /// </summary>
        string ActivePriceListRevTime { get; }
        int NumberOfErrors { get; }
        int NumberOfUpdates { get; }
        int NumberOfMatches { get; }
        int NumberNotFound { get; }
        int Sid { get; }
        /// <summary>
        /// The qualified name resolves to the sibling interface declared in this same namespace.
        /// </summary>
        IEnumerable<Status.IStorePriceListStatusError> Errors { get; }
        DateTime StoreTimeStamp { get; set; }
        bool IsLatest { get; }
    }

    /// <summary>
    /// RelatedProductGid is nullable, so an error need not point at any product.
    /// </summary>
    public interface IStorePriceListStatusError
    {
        DateTime StoreTimeStamp { get; }
        string ErrorMessage { get; }
        Guid? RelatedProductGid { get; }
    }
}

namespace System
{
    /// <summary>
    /// RefEntityType and EntityGid together identify the entity a log message concerns.
    /// </summary>
    public interface IStoreEntityLog
    {
        ReplicatedEntityType RefEntityType { get; set; }
        Guid EntityGid { get; set; }
        string Source { get; set; }
        DateTime TimeStamp { get; set; }
        string Message { get; set; }
    }

    public interface IStoreGroup : IIdentifiedByGid
    {
        string Name { get; set; }
        // parent is not implemented because we don't actually need that type of structure
    }

    /// <summary>
    /// InActive is a negative flag, so its default of false means the user is active.
    /// </summary>
    public interface IStoreUser : IIdentifiedByGid
    {
        string UserName { get; set; }
        string Password { get; set; }
        string Email { get; set; }
        string Name { get; set; }
        bool InActive { get; set; }
    }

    /// <summary>
    /// There is no member for 0, so an unset field of this type holds 0 and matches no name. Values
    /// are explicit and not contiguous: 21, 22, 49 and 63 to 79 are unused.
    /// PRODUCT_NOTIFY_CHANGE_VENDOR at the bottom already takes 89, so the next free value after 88
    /// is 90.
    /// </summary>
    public enum ReplicatedEntityType
    {
        CharmStoreUser = 1,
        PurchaseOrder = 2,
        ProductVendor = 3,
        SystemSetting = 4,
        Product = 5,
        Customer = 6,
        ReceiveOrder = 7,
        CharmStoreGroup = 8,
        ProductLocation = 9,
        ProductInventoryLog = 10,
        InventoryTask = 11,
        Transaction = 12,
        ProductInventoryAdjustment = 13,
        OtherPaymentType = 14,
        TenderType = 15, //doesnt actually exist
        Promotion = 16,
        EntityLog = 17,
        GlobalInvoice = 18,
        FiscalDocument = 19,
        Book = 20,
        CustomerIdDocumentType = 23,
        CustomerTaxType = 24,
        FiscalCloseoutReport = 25,
        PriceListStatus = 26,
        InvoiceRule = 27, //FlagCategory
        Goal = 28, //FlagDefinition
        ComplianceEvent = 29, //FlagableValue
        ComplianceTriggerDefinition = 30, //FlagCategoryCauseDefinitionMapping
        PhoneType = 31,
        AddressType = 32,
        Country = 33,
        City = 34,
        State = 35,
        Province = 36,
        CityInternational = 37,
        ClockEntry = 38,
        TransactionClass = 39,
        ShippingMethod = 40,
        TaxTable = 41,
        TransactionNumberingDefinition = 42,
        TransactionTypeReceiptText = 43,
        DatabaseBackupStats = 44,
        ReturnType = 45,
        ProductCategory = 46,
        ProductAttribute = 47,
        ProductClassification = 48,
        ShippingCarrierType = 50,
        InventoryAudit = 51,
        Currency = 52,
        ForeignCurrencyExchangeRate = 53,
        ForeignCurrencyExchangeRateHistory = 54,
        Policy = 55,
        CustomerPolicyStatus = 56,
        Municipality = 57,
        AllowedInternationalAddressCombination = 58,
        TransactionGlobalLog = 59,
        EComOrder = 60,
        Function = 61,
        SystemValue = 62,

        EmployeeType = 80,
        EmployeePosition = 81,
        EmployeeGender = 82,
        TransactionUserKpi = 83,
        ValidatorCheckpoint = 84,
        DatabaseMaintenanceLog = 85,
        DatabaseTableSize = 86,
        RepV3ValidationJobEntity = 87,
        RepV3ValidationJob = 88,
        
        // view based - no actual records in charm_store_replicated_entity
        RolledUpInventory = 1000,
        RolledUpDailySales = 1001,
        RolledUpInventoryDelta = 1002,
        RolledUpInventorySummary = 1003,

        CustomerListView = 1010,

        // The names the replication table, the store's model, its migrations and its v2 endpoints
        // use for the kinds above.
        StoreUser = CharmStoreUser,
        StoreGroup = CharmStoreGroup,
        StorePurchaseOrder = PurchaseOrder,
        StoreProductVendor = ProductVendor,
        StoreProductLocation = ProductLocation,
        StoreProductInventoryLog = ProductInventoryLog,
        StoreOtherPaymentType = OtherPaymentType,
        StoreEntityLog = EntityLog,
        StoreInventoryTask = InventoryTask,
        StoreReceivedOrder = ReceiveOrder,
        StoreBook = Book,
        StoreProduct = Product,
        StoreCustomerIdDocumentType = CustomerIdDocumentType,
        StoreComplianceEvent = ComplianceEvent,
        StoreComplianceTriggerDefinition = ComplianceTriggerDefinition,
        StorePromotion = Promotion,
        StoreFiscalCloseoutResults = FiscalCloseoutReport,
        StoreIsrInvoiceFiscalDocument = FiscalDocument,
        Invoice = Transaction,
        User = CharmStoreUser,
        Group = CharmStoreGroup,
        /// <summary>
        /// Enum.Parse matches names case-sensitively by default. So "PRODUCT" and "Product" are
        /// separate names, yet both give 5. With ignoreCase set, either spelling still lands on 5.
        /// </summary>
        PURCHASE_ORDER = PurchaseOrder,
        PURORD = PurchaseOrder,
        PURCHASEORDERHEADER = PurchaseOrder,
        PRODUCT_VENDOR = ProductVendor,
        PRODUCT = Product,
        PRODUCTMASTER = Product,
        STORE_PRODUCT = Product,
        ReceivedOrder = ReceiveOrder,
        REC_Order = ReceiveOrder,
        PRODUCT_INVENTORY_LOG = ProductInventoryLog,
        INV_TASK = InventoryTask,
        PRODUCT_INVENTORY_ADJUSTMENT = ProductInventoryAdjustment,
        OTHER_PAYMENT_TYPE = OtherPaymentType,
        BOOKING = Book,
        ISTBOK = Book,
        CharmInvoiceFiscalDocument = FiscalDocument,
        ClientIdType = CustomerIdDocumentType,
        ClientTaxType = CustomerTaxType,
        InvoiceClass = TransactionClass,
        InvoiceTaxTable = TaxTable,
        InvoiceNumber = TransactionNumberingDefinition,
        InvoiceTypeReceiptText = TransactionTypeReceiptText,
        Municipalities = Municipality,
        AllowedInternationalAddressCombinations = AllowedInternationalAddressCombination,
        ForeignCurrencyPaymentExchangeRate = ForeignCurrencyExchangeRate,
        ForeignCurrencyPaymentExchangeRateHistory = ForeignCurrencyExchangeRateHistory,
        InvoiceUserKpiEntry = TransactionUserKpi,
        /// <summary>
        /// These aliases point into the view-based range, so SalesReport is 1001 and
        /// InventorySummaryReport is 1003.
        /// </summary>
        SalesReport = RolledUpDailySales,
        InventoryDeltaReport = RolledUpInventoryDelta,
        InventorySummaryReport = RolledUpInventorySummary,

        // The v2 replication's vendor-change notices, which no other kind stands for.
        PRODUCT_NOTIFY_CHANGE_VENDOR = 89
    }
}

namespace Store.Promotions
{
    /// <summary>
    /// Defines one promotion. The criteria members and DiscountTable are get-only, so callers can
    /// read them but can't replace them through this interface. The scalar settings all have
    /// setters. Qualifying items and discounted items each have their own product filter.
    /// </summary>
    public interface IStorePromotion : IIdentifiedByGid
    {
        string Code { get; set; }
        string Title { get; set; }
        
        DateTime StartDate { get; set; }
        DateTime EndDate { get; set; }
        decimal PurchaseAmount { get; set; }
        int PurchaseNumberOfItems { get; set; }
        decimal PackagePrice { get; set; }

        IPackagePromoCriteria PackageCriteria { get; }
        ISalePromoCriteria SaleCriteria { get; }

        PromotionType PromotionType { get; set; }
        PromotionDiscountOrderStrategy DiscountOrderStrategy { get; set; }

        bool IsStackable { get; set; }
        int StackOrder { get; set; }
        Filters.IProductFilterCriteria PurchaseProductFilterCriteria { get; }

        bool CanDiscountQualifyingItems { get; set; }
        decimal DiscountAmount { get; set; }
        decimal MinimumPriceAllowed { get; set; }
        bool IsTaxInclusive { get; set; }
        PromotionDiscountType DiscountType { get; set; }
        Filters.IProductFilterCriteria DiscountProductFilterCriteria { get; }
        PromotionApplyTo ApplyTo { get; set; }
        int FinalPriceRoundToDigits { get; set; }
        int ApplyUpToTimes { get; set; }

        IVariableDiscountTable DiscountTable { get; }

        PromotionBundleType BundleType { get; set; }
        decimal BundlePrice { get; set; }

        decimal BundleDiscount { get; set; }

        bool GiftWithPurchaseOption { get; set; }
        int GiftWithPurchaseOptionApplyTimes { get; set; }
    }

    /// <summary>
    /// A package is matched through a set of invoice-line criteria, each carrying its own selection
    /// and discount rank.
    /// </summary>
    public interface IPackagePromoCriteria
    {
        IEnumerable<IPackageInvoiceDetailCriteria> InvoiceDetailCriteria { get; }
    }

    /// <summary>
    /// The two ranks are separate ints, so a criterion's place in selection can differ from its
    /// place in discounting.
    /// </summary>
    public interface IPackageInvoiceDetailCriteria : Filters.IInvoiceDetailFilterCriteria
    {
        int DiscountOrder { get; }
        int SelectionOrder { get; }
    }

    public interface ISalePromoCriteria
    {
        IEnumerable<ISalePromotionProductFilterCriteria> SalePromotionProductCriteria { get; }
    }

    /// <summary>
    /// Each sale criterion carries its own DiscountPercent, so different product filters within one
    /// promotion can get different percentages.
    /// </summary>
    public interface ISalePromotionProductFilterCriteria : Filters.IProductFilterCriteria
    {
        decimal DiscountPercent { get; }
    }

    public interface IVariableDiscountTable
    {
        IEnumerable<IVariableDiscountTableEntry> Entries { get; }
    }

    /// <summary>
    /// MinQtyRequired is get-only while DiscountPercent has a setter. A tier's threshold is fixed
    /// once built; only its percentage can be changed.
    /// </summary>
    public interface IVariableDiscountTableEntry
    {
        int MinQtyRequired { get; }
        decimal DiscountPercent { get; set; }
    }

    /// <summary>
    /// GenericPromotion is 1 and the rest count up implicitly: Package 2, Sale 3,
    /// VariableDiscountSale 4, Bundle 5, GiftWithPurchase 6. Inserting a member ahead of any of
    /// these shifts every later value. There is no 0 member, so default(PromotionType) has no name.
    /// </summary>
    public enum PromotionType
    {
        GenericPromotion = 1,
        PackagePromotion,
        SalePromotion,
        VariableDiscountSalePromotion,
        BundlePromotion,
        GiftWithPurchasePromotion,

        // Other names of the same types: Promotion.CalculatePromo and the promotion detail form
        // switch on these (one tab page per type).
        Simple = GenericPromotion,
        General = GenericPromotion,
        Package = PackagePromotion,
        Sale = SalePromotion,
        VariableDiscountSale = VariableDiscountSalePromotion,
        VariableDiscount = VariableDiscountSalePromotion,
        BundleMixMatch = BundlePromotion,
        Bundle = BundlePromotion,
        GiftWithPurchase = GiftWithPurchasePromotion
    }

    public enum PromotionDiscountOrderStrategy
    {
        DiscountExpensiveFirst = 1,
        /// <summary>
        /// Takes the implicit value 2.
        /// </summary>
        DiscountCheapestFirst,

        // Promotion passes mostExpensiveFirst = true to PackagePromoCriteria.FindMatches for this
        // strategy, and the migration that added the column set every promotion to 1.
        SmallestToLargest = DiscountExpensiveFirst
    }

    /// <summary>
    /// None is 0, so an unset discount type reads as None rather than an unnamed value.
    /// </summary>
    public enum PromotionDiscountType
    {
        None = 0,
        Percent = 1,
        Fixed = 2,

        // Promotion.GetAmountToDiscount's names for the same three types.
        NoDiscount = None,
        Percentage = Percent,
        Amount = Fixed
    }

    /// <summary>
    /// EntireInvoice is 1 and SingleProductCheapest is 2. Each has one alias; no name maps to 0.
    /// </summary>
    public enum PromotionApplyTo
    {
        EntireInvoice = 1,
        SingleProductCheapest,

        InvoiceTotal = EntireInvoice,
        CheapestQualifyingProduct = SingleProductCheapest
    }

    /// <summary>
    /// Discounted is 1 and FixedPrice is 2. The four aliases below map onto just these two values.
    /// </summary>
    public enum PromotionBundleType
    {
        Discounted = 1,
        FixedPrice,

        // Other names of the same two bundle types: the discounted bundle takes BundleDiscount as
        // a percentage, the fixed-price one sells at BundlePrice.
        DiscountPercent = Discounted,
        BuyNgetDisc = Discounted,
        PackagePrice = FixedPrice,
        BundleFixPrice = FixedPrice
    }
}
namespace Store
{
    namespace Inventory
    {
        /* Enums for Store Run */
        public enum InventoryAdjustmentType
        {
            /// <summary>
            /// Values sit in blocks by what caused the adjustment: 1 is manual, 99 to 105 and 204
            /// are invoice events, the 300s are purchase orders, and the 400s are inventory runs
            /// and moves. Names are lower camel case, so a case-sensitive Enum.Parse needs
            /// "manualAdjustment" exactly. There is no 0 member.
            /// </summary>
            manualAdjustment = 1,
            invoiceDetailRollback = 99,
            invoiceShipped = 100,
            invoiceReservedFrom = 101,
            invoiceReservedTo = 102,
            invoiceUnReservedShipped = 103,
            invoiceUnReservedCancelled = 104,
            invoiceModification = 105,
            invoiceReturned = 204,
            purchaseOrderSubmitted = 300,
            purchaseOrderReceived = 301,
            inventoryRunCommit = 400,
            inventoryMove = 401
        }

        /// <summary>
        /// None is 0, so an unset task type has a name.
        /// </summary>
        public enum InventoryTaskType
        {
            None = 0,
            FullCount = 1,
            CycleCount = 2
        }

        /// <summary>
        /// None is 0, and the named stages rise from NotStarted at 1 to Completed at 4.
        /// </summary>
        public enum InventoryTaskStatus
        {
            None = 0,
            NotStarted = 1,
            InProgress = 2,
            Reconciling = 3,
            Completed = 4
        }

        /// <summary>
        /// Header of a received order; its lines and log entries are get-only collections.
        /// VendorGid, PurchaseOrderGid and ProductLocationGid are nullable, so an order need not
        /// link to any of them. IsSubmitted and SubmittedDate are separate members, and an
        /// implementer has to keep them consistent.
        /// </summary>
        public interface IStoreReceivedOrder : IIdentifiedByGid
        {
            ReceivedOrderType Type { get; set; }
            string Name { get; set; }
            string Number { get; set; }
            decimal Freight { get; set; }
            DateTime? BillDate { get; set; }
            string ShippingTrackingNumber { get; set; }
            string BoxBarcodeNumber { get; set; }
            decimal CreditBalance { get; set; }
            Guid? VendorGid { get; set; }
            string InvoiceNumber { get; set; }
            Guid? PurchaseOrderGid { get; set; }
            Guid? ProductLocationGid { get; set; }
            bool IsSubmitted { get; set; }
            bool IsVoided { get; set; }
            DateTime? SubmittedDate { get; set; }

            IEnumerable<IStoreReceivedOrderDetail> Details { get; }
            IEnumerable<IStoreReceivedOrderLogEntry> LogEntries { get; }
        }

        /// <summary>
        /// TotalCost is a stored, settable value that is not derived from ItemCost here. Whoever
        /// changes one of them must also set the other.
        /// </summary>
        public interface IStoreReceivedOrderDetail : IIdentifiedByGid
        {
            string StyleNumber { get; set; }
            string Title { get; set; }
            int QtyOrdered { get; set; }
            int QtyReceived { get; set; }
            decimal ItemCost { get; set; }
            decimal TotalCost { get; set; }
        }

        public interface IStoreReceivedOrderLogEntry : IIdentifiedByGid
        {
            DateTime TimeStamp { get; set; }
            string Message { get; set; }
        }

        /// <summary>
        /// The values count up from 1: Product 1, ProductGroup 2, ProductKit 3, Fee 4, Gift 5.
        /// Lower-case aliases such as group and ecset differ from other names only by case and
        /// parse only under an exact or case-insensitive match.
        /// </summary>
        public enum ProductType
        {
            Product = 1,
            ProductGroup,
            ProductKit,
            Fee,
            /// <summary>
            /// A product given away; promotions leave it out of the invoice they price.
            /// </summary>
            Gift,

            // Other names of the same types. A new product is REGULAR (the business model's
            // default is Product); the product export sorts Kit, then Single, then the rest; a
            // kit's header line and a group's line are the kit and group products themselves. The
            // line-item screen leaves discounts and comments editable only for ecset lines, which
            // are the ordinary products (kits and groups are priced from their members).
            Single = Product,
            REGULAR = Product,
            ecset = Product,
            Kit = ProductKit,
            kitHeader = ProductKit,
            group = ProductGroup
        }

        /// <summary>
        /// Status values are spaced by tens, with the send-to-vendor states packed between
        /// Submitted (20) and PartiallyReceived (30). For example, SentToVendorErrored (27) falls
        /// inside any numeric range check from 20 to 30.
        /// </summary>
        public enum PurchaseOrderStatus
        {
            Draft = 10,
            Submitted = 20,
            SentToVendorPending = 22,
            SentToVendorInProgress = 24,
            SentToVendorSent = 26,
            SentToVendorErrored = 27,
            SentToVendorAcknowleged = 28,
            PartiallyReceived = 30,
            Closed = 40,
            /// <summary>
            /// Handed over to the Oracle ERP; the receive-order wizard no longer offers it.
            /// </summary>
            TransferredToOracle = 50,

            // PurchaseOrder.Submit sends an electronic order to Transmission, the status that is
            // pending transmission to the vendor; Acknowledged is the vendor's acknowledgement.
            Transmission = SentToVendorPending,
            Acknowledged = SentToVendorAcknowleged
        }

        /// <summary>
        /// ELECTRONIC and Electronic differ only by case. Both are legal members with the value 2,
        /// so a case-insensitive parse of "electronic" gives 2 whichever one it matches.
        /// </summary>
        public enum PurchaseOrderType
        {
            Regular = 1,
            Electronic,

            Normal = Regular,
            ELECTRONIC = Electronic
        }

        /// <summary>
        /// NonSelected is 0, so an unset method has a name. UPS_Ground is 10 and the rest count up
        /// implicitly to UPS_WorldwideExpedited at 22. Inserting a member in the middle would
        /// renumber everything after it.
        /// </summary>
        public enum PurchaseOrderShipMethod
        {
            NonSelected = 0,
            UPS_Ground = 10,
            UPS_3Day,
            UPS_2Day,
            UPS_2DayAirAM,
            UPS_NextDaySaver,
            UPS_NextDay,
            UPS_NextDayEarlyAM,
            UPS_NextDaySaturday,
            UPS_InternationalStandard,
            UPS_WorldwideSaver,
            UPS_WorldwideExpress,
            UPS_WorldwideExpressPlus,
            UPS_WorldwideExpedited
        }

        /// <summary>
        /// Regular is 1, ReturnToVendor 2, InterStoreTransferIn 3 and InterStoreTransferOut 4.
        /// Every alias below resolves to one of these four numbers.
        /// </summary>
        public enum ReceivedOrderType
        {
            Regular = 1,
            ReturnToVendor,
            InterStoreTransferIn,
            InterStoreTransferOut,

            // Other names of the same types. ReceivedOrder.GetCurrentImpact brings stock in for
            // Pedido and Transferencia and takes it out for RTV and TransferenciaRecibida, the
            // transfer-out order; the transfer service downloads incoming transfers as
            // InterStoreTransfer and sends Sent orders out; EDI receipts are Purchase orders.
            Pedido = Regular,
            Purchase = Regular,
            RTV = ReturnToVendor,
            Transferencia = InterStoreTransferIn,
            InterStoreTransfer = InterStoreTransferIn,
            TransferenciaRecibida = InterStoreTransferOut,
            Sent = InterStoreTransferOut,
            TransferOut = InterStoreTransferOut
        }
    }

    namespace Ipad
    {
        /// <summary>
        /// Pairs a string key with raw bytes. Nothing here keeps keys unique.
        /// </summary>
        public interface IIpadProvisioningBlob : IIdentifiedByGid
        {
            string BlobKey { get; set; }
            byte[] BlobValue { get; set; }
        }

        /// <summary>
        /// Pairs a string key with a string value. Key uniqueness is left to the implementer.
        /// </summary>
        public interface IIpadProvisioningSetting : IIdentifiedByGid
        {
            string SettingKey { get; set; }
            string SettingValue { get; set; }
        }

        /// <summary>
        /// Sheets is get-only, so a book's sheets can't be replaced through this interface.
        /// MasterTemplateGid is nullable, so a book need not have a master template.
        /// </summary>
        public interface IStoreBook : IIdentifiedByGid
        {
            string Descrip { get; set; }
            string Code { get; set; }
            DateTime ModifiedDate { get; set; }
            Guid? MasterTemplateGid { get; set; }
            IEnumerable<IStoreSheet> Sheets { get; }
        }

        /// <summary>
        /// Each sheet has a Rows by Cols grid, plus Seq and a Visible flag.
        /// </summary>
        public interface IStoreSheet : IIdentifiedByGid
        {
            bool Visible { get; set; }
            int Seq { get; set; }
            string Title { get; set; }
            string Descrip { get; set; }
            int Rows { get; set; }
            int Cols { get; set; }

            /// <summary>
            /// Use of this member is flagged, yet the interface still requires every implementer to
            /// provide it.
            /// </summary>
            [Obsolete("Sheets no longer use templates")]
            int Template { get; set; }

            IEnumerable<IStoreSheetItem> SheetItems { get; }
        }

        /// <summary>
        /// Each item has a position and a size on its sheet's grid. ProductGid is nullable, so an
        /// item can exist without a product.
        /// </summary>
        public interface IStoreSheetItem : IIdentifiedByGid
        {
            int RowNumber { get; set; }
            int ColNumber { get; set; }
            int Height { get; set; }
            int Width { get; set; }
            Guid? ProductGid { get; set; }
        }
    }

    namespace Invoice
    {
        /// <summary>
        /// Expired and ReturnOnly are independent flags, so a payment type can be both.
        /// </summary>
        public interface IStoreOtherPaymentType : IIdentifiedByGid
        {
            string Descrip { get; set; }
            bool Expired { get; set; }
            bool ReturnOnly { get; set; }
        }

        /// <summary>
        /// CardType is nullable, so a tender type need not name a card. ParentTypeGid is a plain
        /// Guid, unlike the nullable links elsewhere here, so every tender type carries a value for
        /// it.
        /// </summary>
        public interface IStoreTenderTypeDto : IIdentifiedByGid
        {
            CreditCardType? CardType { get; set; }
            InvoicePayment.InvoicePaymentMethodType SystemPaymentType { get; set; }
            bool Active { get; set; }
            bool Reconcile { get; set; }
            string Code { get; set; }
            string FiscalCode { get; set; }
            string AcceptedCurrency { get; set; }
            Guid ParentTypeGid { get; set; }
            string Title { get; set; }
            int SortOrder { get; set; }
        }
    }

    namespace Transactions
    {
        /// <summary>
        /// Store is 0, so an unset source reads as Store. Conversion jumps to 30.
        /// </summary>
        public enum TransactionSource
        {
            Store = 0,
            Web = 1,
            IPhone = 2,
            Conversion = 30
        }

        /// <summary>
        /// States are spaced by tens. ReadyForShip (21) and ReadyForPickup (22) sit between
        /// InProgress (20) and Fulfilled (30). There is no 0 member.
        /// </summary>
        public enum TransactionState
        {
            Open = 10,
            InProgress = 20,
            ReadyForShip = 21,
            ReadyForPickup = 22,
            Fulfilled = 30,
            Voided = 40
        }

        /// <summary>
        /// Values run explicitly from 1 to 10 with no gaps and no 0 member, so
        /// default(TransactionType) matches no name.
        /// </summary>
        public enum TransactionType
        {
            Sale = 1,
            Return = 2,
            Layaway = 3,
            SpecialOrder = 4,
            PreSelect = 5,
            PreSale = 6,
            PreOrder = 7,
            WebOrder = 8,
            CustomerPayment = 9,
            GiftCardPurchase = 10
        }
    }
}
}
