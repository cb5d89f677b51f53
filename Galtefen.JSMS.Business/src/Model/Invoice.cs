/*
 * Models a store ticket as a DevExpress XPO persistent object that owns its lines, payments,
 * fulfillments, log entries, KPI rows and inventory log rows. Adding lines or payments leads to
 * CalculateTotals, which sets the price level and tax table, recalculates each line, and then
 * derives the subtotal, taxes, total, seller and KPI rows. CheckAndPostInvoice moves the ticket
 * from Open to InProgress to Fulfilled, posting lines and gift cards and applying the fiscal and
 * class rules. Every save first writes the inventory log delta, a control number and the KPI rows.
 * Services are resolved lazily from ServiceLocator, and AsCharmObject maps the ticket to a DTO for
 * replication.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;
using Galtefen.Charm.Objects.Invoices;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Properties;
using Galtefen.JSMS.Business.Resources;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Model.MultiCurrency;
using System.Threading;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Store.InventoryLog;
using Galtefen.JSMS.Business.Services.ProductLocations;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.DataAccess.Repositories;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.Charm.Common.TaxCalculation;
using Galtefen.JSMS.Business.Services.ControlCodeGenerator;
using Galtefen.Charm.Objects.Dto.Transactions;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Business.Services.Compliance;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService;
using static Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.Module;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.Common;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.CRUltra.Interface;




namespace Galtefen.JSMS.Business.Model
{
using Galtefen.Charm.Objects.Specs.Store.Compliance;

    /// <summary>
    /// The ticket is bound to one XPO Session, and the log, KPI, inventory, payment and address
    /// rows it creates below use that same Session. The IOrder members are implemented explicitly
    /// near the end. The replication interface is met by AsCharmObject and Rev.
    /// </summary>
    public class Invoice : BaseRBO, IOrder, IInvoice , IRepV3RootEntityReplicatedToSlave<StoreTransactionDto>
    {
        #region Injectables
        /// <summary>
        /// Every injectable follows one pattern. The getter resolves the service from
        /// ServiceLocator on first read and caches it in the field. The setter replaces the cached
        /// instance, so a value assigned before first use means ServiceLocator is never asked.
        /// NonPersistent keeps these properties out of the database mapping.
        /// </summary>
        private IGiftCardServiceFactory _giftCardServiceFactory;
        [NonPersistent]
        public IGiftCardServiceFactory GiftCardServiceFactory
        {
            get
            {
                if (_giftCardServiceFactory == null)
                {
                    _giftCardServiceFactory = ServiceLocator.Resolve<IGiftCardServiceFactory>();
                }
                return _giftCardServiceFactory;
            }

            set { _giftCardServiceFactory = value; }
        }

        /// <summary>
        /// Every setting in this class is read through its system member. Each read passes a
        /// fallback default, such as true for allowvoid or 180 for allowvoiddays, so a missing
        /// setting quietly takes that value.
        /// </summary>
        private ISettingsCoordinator _settingsCoordinator;
        [NonPersistent]
        public ISettingsCoordinator SettingsCoordinator
        {
            get
            {
                if (_settingsCoordinator == null)
                {
                    _settingsCoordinator = ServiceLocator.Resolve<ISettingsCoordinator>();
                }
                return _settingsCoordinator;
            }

            set { _settingsCoordinator = value; }
        }

        /// <summary>
        /// This instance is shared by two steps. SetEffectiveTaxTable writes its RateTable, and
        /// GetLegacyTaxCalculationResults calls CalculateTaxForTicket on it. CalculateTotals runs
        /// them in that order, so the calculator always sees this ticket's table.
        /// </summary>
        private Charm.Common.TaxCalculation.ITaxCalculator _taxCalculator;
        [NonPersistent]
        public Charm.Common.TaxCalculation.ITaxCalculator TaxCalculator
        {
            get
            {
                if (_taxCalculator == null)
                {
                    _taxCalculator = ServiceLocator.Resolve<Charm.Common.TaxCalculation.ITaxCalculator>();
                }
                return _taxCalculator;
            }

            set { _taxCalculator = value; }
        }

        /// <summary>
        /// Only CreateControlNumber uses this service. That method runs on each save, and it calls
        /// the service only for the es-BO culture.
        /// </summary>
        private IControlCodeGeneratorService _controlCodeGeneratorService;
        [NonPersistent]
        public IControlCodeGeneratorService ControlCodeGeneratorService
        {
            get
            {
                if (_controlCodeGeneratorService == null)
                {
                    _controlCodeGeneratorService = ServiceLocator.Resolve<IControlCodeGeneratorService>();
                }
                return _controlCodeGeneratorService;
            }

            set { _controlCodeGeneratorService = value; }
        }
        /// <summary>
        /// An exchange rate is asked for only in CheckAndPostInvoice, when the ticket is being
        /// fulfilled and the reference-currency setting is on.
        /// </summary>
        private ICurrencyExchangeRatesRepository _currencyExchangeRatesRepository;
        [NonPersistent]
        public ICurrencyExchangeRatesRepository CurrencyExchangeRatesRepository
        {
            get
            {
                if (_currencyExchangeRatesRepository == null)
                {
                    _currencyExchangeRatesRepository = ServiceLocator.Resolve<ICurrencyExchangeRatesRepository>();
                }

                return _currencyExchangeRatesRepository;
            }
            set => _currencyExchangeRatesRepository = value;
        }

        private IDefaultLocationService _defaultLocationService;
        [NonPersistent]
        public IDefaultLocationService DefaultLocationService
        {
            get
            {
                if (_defaultLocationService == null)
                {
                    // Unlike the other injectables, this resolves the concrete
                    // DefaultLocationService type and keeps it as the interface. AddSale,
                    // AddProductAsSale and AddPaymentFinanceFee use it to pick default locations
                    // by vendor.
                    _defaultLocationService = ServiceLocator.Resolve<DefaultLocationService>();
                }
                return _defaultLocationService;
            }
            set { _defaultLocationService = value; }
        }

        private IAppSession _appSession;

        /// <summary>
        /// CanAddProductsToInvoice and CanReturnProducts cast this to the concrete AppSession to
        /// run permission checks. AddSale and CreateInvoiceDetailWithCurrentUser read its user to
        /// choose the commission user.
        /// </summary>
        [NonPersistent]
        public IAppSession AppSession
        {
            get
            {
                if (_appSession == null)
                {
                    _appSession = ServiceLocator.Resolve<IAppSession>();
                }
                return _appSession;
            }
            set
            {
                _appSession = value;
            }
        }

        private ICharmCultureInfo _cultureInfo;
        /// <summary>
        /// Its CultureString decides the fiscal requirement in CheckAndPostInvoice, control-number
        /// generation in CreateControlNumber and early final numbering in ShouldHaveFinalNumber.
        /// ValidateForPosting reads the thread culture instead.
        /// </summary>
        [NonPersistent]
        public ICharmCultureInfo CultureInfo
        {
            get
            {
                if (_cultureInfo == null)
                {
                    _cultureInfo = ServiceLocator.Resolve<ICharmCultureInfo>();
                }
                return _cultureInfo;
            }

            set { _cultureInfo = value; }
        }

        #endregion Injectables

        #region Non Persistent

        [NonPersistent]
        public string PromotionCode { get; set; }

        #endregion Non Persistent

        #region Attributes
        /// <summary>
        /// Every persistent setter in this class goes through SetPropertyValue with the property
        /// name, and that raises OnChanged. The OnChanged override reacts only to the name
        /// taxTable, so the names passed to the setters must stay in step with that check.
        /// </summary>
        private bool _NotReferencing;
        private bool _fiscalDocumentGenerated;
        private string _fiscalDocumentNumber;
        private string _fiscalDocumentNumberConcatenated;
        private string _fiscalDocumentObjectId;
        private DateTime? _fiscalDocumentGenerationDate;
        private string _fiscalDocumentBarCodeData;
        private bool _isReportedToMall;
        private bool _isReadOnly;
        private string _usoCFDI;
        /// <summary>
        /// This stays null until CheckAndPostInvoice works it out once from the culture. A null
        /// value here is what makes that calculation run.
        /// </summary>
        private bool? _isFiscalRequired;
        private bool _hasReferencingPayments;
        private bool _referencingPaymentsNotAllowed;

        public bool NotReferencing { get { return _NotReferencing; }set { SetPropertyValue(nameof(NotReferencing), ref _NotReferencing, value); } }



        /// <summary>
        /// IsReadyForFiscalDocument, CanVoid, CanChangeClass, CanChangeTaxRate and
        /// CheckAndPostInvoice all read this flag. No method in this class sets it.
        /// </summary>
        public bool FiscalDocumentGenerated { get { return _fiscalDocumentGenerated; } set { SetPropertyValue(nameof(FiscalDocumentGenerated), ref _fiscalDocumentGenerated, value); } }

        public string FiscalDocumentNumber { get { return _fiscalDocumentNumber; } set { SetPropertyValue(nameof(FiscalDocumentNumber), ref _fiscalDocumentNumber, value); } }

        public string FiscalDocumentNumberConcatenated { get { return _fiscalDocumentNumberConcatenated; } set { SetPropertyValue(nameof(FiscalDocumentNumberConcatenated), ref _fiscalDocumentNumberConcatenated, value); } }

        public string FiscalDocumentObjectId { get { return _fiscalDocumentObjectId; } set { SetPropertyValue(nameof(FiscalDocumentObjectId), ref _fiscalDocumentObjectId, value); } }

        public DateTime? FiscalDocumentGenerationDate { get { return _fiscalDocumentGenerationDate; } set { SetPropertyValue(nameof(FiscalDocumentGenerationDate), ref _fiscalDocumentGenerationDate, value); } }

        public string FiscalDocumentBarCodeData { get { return _fiscalDocumentBarCodeData; } set { SetPropertyValue(nameof(FiscalDocumentBarCodeData), ref _fiscalDocumentBarCodeData, value); } }

        /// <summary>
        /// New tickets start with PriceTax. CalculateTaxesForTicket treats only External specially,
        /// and any other value goes through the tax calculator.
        /// </summary>
        private TransactionTaxCalculationMethod? _taxCalculationMethod = TransactionTaxCalculationMethod.PriceTax;

        public TransactionTaxCalculationMethod? TaxCalculationMethod
        {
            get { return _taxCalculationMethod; }
            set { SetPropertyValue(nameof(TaxCalculationMethod), ref _taxCalculationMethod, value); }
        }
        /// <summary>
        /// AsCharmObject copies this flag into the replication DTO.
        /// </summary>
        public bool IsReportedToMall { get { return _isReportedToMall; } set { SetPropertyValue(nameof(IsReportedToMall), ref _isReportedToMall, value); } }

        public bool IsReadOnly { get { return _isReadOnly; } set { SetPropertyValue(nameof(IsReadOnly), ref _isReadOnly, value); } }

        public string UsoCFDI { get { return _usoCFDI; } set { SetPropertyValue(nameof(UsoCFDI), ref _usoCFDI, value); } }

        /// <summary>
        /// Null means not yet decided. CheckAndPostInvoice fills it on its first run and afterwards
        /// reads Value, which relies on the value being set by then.
        /// </summary>
        public bool? IsFiscalRequired
        {
            get {
                
                return _isFiscalRequired; 
            }
            set { SetPropertyValue(nameof(IsFiscalRequired), ref _isFiscalRequired, value); }
        }

        public bool HasReferencingPayments
        {
            get { return _hasReferencingPayments; }
            set { SetPropertyValue(nameof(HasReferencingPayments), ref _hasReferencingPayments, value); }
        }

        public bool ReferencingPaymentsNotAllowed
        {
            get { return _referencingPaymentsNotAllowed; }
            set { SetPropertyValue(nameof(ReferencingPaymentsNotAllowed), ref _referencingPaymentsNotAllowed, value); }
        }

        /// <summary>
        /// The numeric values are stored and are cast directly to the replication enum in
        /// AsCharmObject, so changing a number changes stored data and replicated types.
        /// isValidInvoiceType accepts 1 to 8, while invoiceTypeLookupTable labels 1 to 10, with 6
        /// and 7 present there only as numbers.
        /// </summary>
        public enum InvoiceType
        {
            Sale=1,
            Return=2,
            Layaway=3,
            SpecialOrder=4,
            PreSelect=5,
            WebOrder=8,
            CustomerPayment=9,
			GiftCardPurchase=10,
            // The store-membership sale that the payment screen prints an order checklist for.
            StoreMembership=11,
            // Document types that the Mexico Factura 4.0 service sends for a layaway's later payments, its
            // pickup and its cancellation; no invoice takes them.
            LayAwayPayment=12,
            LayAwayPickUp=13,
            Void=14
        }
        /// <summary>
        /// Reserved, ReadyForShip, ReadyForPickup and Shipped are not accepted here.
        /// </summary>
        public static bool isValidInvoiceState(int num)
        {
            const int open = (int)Invoice.InvoiceState.Open;
            const int inProgress = (int)Invoice.InvoiceState.InProgress;
            const int fulfilled = (int)Invoice.InvoiceState.Fulfilled;
            const int voided = (int)Invoice.InvoiceState.Voided;
            const int cancelled = (int)Invoice.InvoiceState.Cancelled;

            return num == open || num == inProgress || num == fulfilled || num == voided || num == cancelled;
        }

        public static bool isValidInvoiceType(int num)
        {
            const int min = 1;
            // Type values 1 to 8 are accepted, so 6 and 7, which have no enum member, count as
            // valid. CustomerPayment (9) and GiftCardPurchase (10) are rejected.
            const int max = 8;

            return num >= min && num <= max;
        }

        /// <summary>
        /// Exactly the four InvoiceSource members are accepted: 0, 1, 2 and 30. Any other number,
        /// including 3, is rejected.
        /// </summary>
        public static bool isValidInvoiceSource(int num)
        {
            return num == (int)InvoiceSource.Store
                || num == (int)InvoiceSource.Web
                || num == (int)InvoiceSource.iPhone
                || num == (int)InvoiceSource.Conversion;
        }

        /// <summary>
        /// State numbers are persisted and cast to the replication enum, so they must not be
        /// renumbered. Cancelled is 41 and Voided is 40, listed out of numeric order. Every check
        /// in this class compares states by equality, not by size.
        /// </summary>
        public enum InvoiceState
        {
            Open = 10,
            Reserved = 19,
            InProgress = 20,
            ReadyForShip=21,
            ReadyForPickup=22,
            Shipped=26,
            Fulfilled = 30,
            Cancelled = 41,
            Voided = 40

        }

        /// <summary>
        /// These values are persisted and cast to the replication enum. Conversion sits at 30,
        /// which leaves a gap after iPhone.
        /// </summary>
        public enum InvoiceSource
        {
            Store=0,
            Web = 1,
            iPhone = 2,
            Conversion = 30
        }

        /// <summary>
        /// A new table is built on every read, so invoiceTypeAsString builds one each time it runs.
        /// The labels come from the localized SharedStrings resources.
        /// </summary>
        public static ReadonlyLookupTable invoiceTypeLookupTable
        {
            get
            {
                return new ReadonlyLookupTable
                {
                    {(int)InvoiceType.Sale, SharedStrings.Invoice_invoiceTypeLookupTable_Sale},
                    {(int)InvoiceType.Return, SharedStrings.Invoice_invoiceTypeLookupTable_Return},
                    {(int)InvoiceType.Layaway, SharedStrings.Invoice_invoiceTypeLookupTable_Layaway},
                    {(int)InvoiceType.SpecialOrder, SharedStrings.Invoice_invoiceTypeLookupTable_SpecialOrder},
                    {(int)InvoiceType.PreSelect, SharedStrings.Invoice_invoiceTypeLookupTable_PreSelect},
                    {6, SharedStrings.Invoice_invoiceTypeLookupTable_PreSale},
                    {7, SharedStrings.Invoice_invoiceTypeLookupTable_PreOrder},
                    {(int)InvoiceType.WebOrder, SharedStrings.Invoice_invoiceTypeLookupTable_WebOrder},
                    {(int)InvoiceType.CustomerPayment, SharedStrings.Invoice_invoiceTypeLookupTable_CustomerPayment},
                    {(int)InvoiceType.GiftCardPurchase, SharedStrings.Invoice_invoiceTypeLookupTable_GiftCard}
                };

            }
        }

        /// <summary>
        /// Shipped (26) has no entry here, so stateAsString shows an Unknown text for it. Reserved
        /// and the two Ready states are keyed by literal numbers that match their enum values.
        /// </summary>
        public static ReadonlyLookupTable invoiceStateLookupTable
        {
            get
            {
                return new ReadonlyLookupTable
                {
                    {(int)InvoiceState.Open, SharedStrings.Invoice_invoiceStateLookupTable_Open},
                    {19, SharedStrings.Invoice_invoiceStateLookupTable_Reserved},
                    {(int)InvoiceState.InProgress, SharedStrings.Invoice_invoiceStateLookupTable_InProgress},
                    {21, SharedStrings.Invoice_invoiceStateLookupTable_Ready_For_Ship},
                    {22, SharedStrings.Invoice_invoiceStateLookupTable_Ready_For_Pickup},
                    {(int)InvoiceState.Fulfilled, SharedStrings.Invoice_invoiceStateLookupTable_Fulfilled},
                    {(int)InvoiceState.Cancelled, SharedStrings.Invoice_invoiceStateLookupTable_Cancelled},
                    {(int)InvoiceState.Voided, SharedStrings.Invoice_invoiceStateLookupTable_Voided},
                };

            }
        }

        private Invoice.InvoiceType _invoiceType;
        private Invoice.InvoiceState _state = InvoiceState.Open;
        private InvoiceState? _previousState;
        
        private Invoice.InvoiceSource _source = InvoiceSource.Store;
        private InvoiceReceiptImage _receiptImage;

        private Galtefen.JSMS.Business.Model.Admin.Security.User _soldBy;

        private string _invoiceNumber;
        private string _invoiceReferenceNumber;

        /// <summary>
        /// New tickets are taxable. When this is false, GetEffectiveTaxTable returns no table,
        /// unless a class or override table applies first, and every legacy tax line is marked
        /// untaxable.
        /// </summary>
        private bool _taxable = true;

        private Customer _customer;
        private decimal _subtotal;
        private decimal _tax;
        private decimal _total;
        private decimal _shippingAmount;
        /// <summary>
        /// This holds DateTime.MinValue until fulfillment sets it. CheckAndPostInvoice reads
        /// MinValue as not yet fulfilled, CanVoid measures age from it, and the KPI rows use only
        /// its date part.
        /// </summary>
        private DateTime _fulfilledDate;
        private bool _itemsReturned = false;

        private InvoiceBillingAddress _billingAddress;
        private InvoiceShippingAddress _shippingAddress;

        

        private string _parkedComments;
        private int _iid;

        private ShippingMethodType _shippingMethodType;
        private bool _hasShipped = false;
        private string _trackingNumber;
        private ShippingCarrierType _carrierType;

        /// <summary>
        /// When set, adding or returning products needs the web-order import-error permission,
        /// checked on a concrete AppSession.
        /// </summary>
        private bool _importerrorlock = false;

        private decimal _taxableSubTotal;

        private PriceLevel _priceLevel;
        private Order _order;

        /// <summary>
        /// Filled when a ticket is fulfilled with the reference-currency setting on. When no
        /// exchange rate is found, the currency is cleared and the rate becomes 1.
        /// </summary>
        private string _referenceCurrency;
        private decimal _referenceCurrencyRate;


        private bool _isVoided;
        private bool _receiptPrinted;
        private string _invoiceNumberPrefix;
        private string _invoiceNumberBase;
        private string _invoiceNumberSuffix;
        private ComplianceCheckResult _complianceCheckResult;
        private string _refOtherStoreInvoiceNumber;
        private bool _isOtherStoreReturn;
        private decimal _secondaryTaxTotal;

        private string _invoiceLookupCode;
        private InvoiceClass _class;
        private TaxTable _taxTable;
        private bool _taxTableOverride;
        private bool _isShipping;
        private bool _isPickup;
        /// <summary>
        /// No method in this class sets it. NeedsNumberAssigment, CanChangeClass and
        /// CreateControlNumber read it.
        /// </summary>
        private bool _finalNumberAssigned;
        private string _tempNumber = "";
        private string _tempFiscalDocumentNumber = "";

        private bool _sentToExternalSystem;
        private DateTime? _sentToExternalSystemDate;
        private int _externalSystemStatus;
        private DateTime? _externalSystemStatusDate;
        private bool _processedByExternalSystem;
        private DateTime? _processedByExternalSystemDate;

        private string _customField1;
        private string _customField2;
        private string _customField3;

        private string _controlNumber;
        private string _authorizationNumber;
        private string _qrCodeData;
        private DateTime? _controlNumberLimitDate;
        private string _controlNumberNitEmisor;

        private bool _s2s;
        private string _s2sSource;
        private string _s2sRev;
        private DateTime _s2sRecvDateTime;


        #endregion

        #region Public Attributes

        /// <summary>
        /// XPO passes in the Session that owns this ticket, and rows created by the methods below
        /// use that Session. The state is set to Open here, as in the field initializer.
        /// </summary>
        public Invoice(Session session) : base(session)
        {
            _state = Invoice.InvoiceState.Open;
        }

        public string ReferenceCurrency
        {
            get { return _referenceCurrency; }
            set { SetPropertyValue("ReferenceCurrency", ref _referenceCurrency, value); }
        }

        /// <summary>
        /// Stored as decimal(19, 11), so an exchange rate keeps up to eleven decimal places.
        /// </summary>
        [DbType("decimal(19, 11)")]
        public decimal ReferenceCurrencyRate
        {
            get { return _referenceCurrencyRate; }
            set { SetPropertyValue("ReferenceCurrencyRate", ref _referenceCurrencyRate, value); }
        }

        /// <summary>
        /// Stored in the PriceLevelId column. Whenever a customer is set, CalculateTotals copies
        /// the customer's level here, so a manually set level lasts only on tickets without a
        /// customer.
        /// </summary>
        [Persistent("PriceLevelId")]
        public PriceLevel PriceLevel
        {
            get { return _priceLevel; }
            set { SetPropertyValue("PriceLevel", ref _priceLevel, value); }
        }

        /// <summary>
        /// CalculateTaxesForTicket writes this value. It holds the calculator's first taxable
        /// subtotal or, under External tax, the sum of price times quantity over every line.
        /// </summary>
        public decimal taxableSubTotal
        {
            get { return _taxableSubTotal;
            }
            set { SetPropertyValue<decimal>("taxableSubTotal",ref _taxableSubTotal , value); }
        }

        public bool importErrorLock
        {
            get { return _importerrorlock;}
            set { SetPropertyValue<bool>("importErrorLock", ref _importerrorlock, value); }
        }

        /// <summary>
        /// Void sets this flag and Unvoid clears it, alongside the state change.
        /// </summary>
        public bool IsVoided
        {
            get { return _isVoided;}
            set { SetPropertyValue("IsVoided",ref _isVoided,value); }
        }

        public bool ReceiptPrinted
        {
            get { return _receiptPrinted; }
            set
            {
                SetPropertyValue("ReceiptPrinted",ref _receiptPrinted,value);
            }
        }

        public ShippingMethodType shippingMethod
        {
            get { return _shippingMethodType; }
            set { SetPropertyValue<ShippingMethodType>("shippingMethod", ref _shippingMethodType, value); }
        }

        public ShippingCarrierType shippingCarrier
        {
            get { return _carrierType; }
            set
            {
                SetPropertyValue<ShippingCarrierType>("shippingCarrier", ref _carrierType, value);
            }
        }

        public bool hasShipped
        {
            get { return _hasShipped; }
            set { SetPropertyValue<bool>("hasShipped", ref _hasShipped, value); }
        }

        public string trackingNumber
        {
            get { return _trackingNumber; }
            set { SetPropertyValue<string>("trackingNumber", ref _trackingNumber, value); }
        }

        public int Iid
        {
            get { return _iid; }
            set { SetPropertyValue<int>("Iid", ref _iid, value); }
        }

        public string ParkedComments
        {
            get { return _parkedComments; }
            set { SetPropertyValue<string>("ParkedComments", ref _parkedComments, value); }
        }

        /// <summary>
        /// The setter makes no transition checks. The Can methods and the action methods below
        /// decide which changes are allowed.
        /// </summary>
        public InvoiceState state
        {
            get { return _state; }
            set { SetPropertyValue<InvoiceState>("state", ref _state, value); }
        }

        /// <summary>
        /// Void records the current state here and Unvoid restores it. CanUnvoid returns false
        /// while this value is null.
        /// </summary>
        public InvoiceState? previousState
        {
            get { return _previousState; }
            set { SetPropertyValue<InvoiceState?>(nameof(previousState), ref _previousState, value); }
        }

        /// <summary>
        /// ConvertToLayaway, ConvertToPreselect and AddGiftCardCredit change the type.
        /// AddProductAsSale reads it through IsReserveAndSale to decide on a reserve location.
        /// </summary>
        public InvoiceType invoiceType
        {
            get { return _invoiceType; }
            set { SetPropertyValue<InvoiceType>("invoiceType", ref _invoiceType, value); }
        }

        public InvoiceSource source
        {
            get { return _source; }
            set { SetPropertyValue<InvoiceSource>(nameof(source), ref _source, value); }
        }

        

        public DateTime fulfilledDate
        {
            get { return _fulfilledDate; }
            set { SetPropertyValue<DateTime>("fulfilledDate", ref _fulfilledDate, value); }
        }

        /// <summary>
        /// The visible ticket number, which differs from the database id shown by
        /// invoiceNumberAsString. IOrder.OrderNumber returns it, and NeedsNumberAssigment treats a
        /// blank value as needing a number.
        /// </summary>
        public string invoiceNumber
        {
            get { return _invoiceNumber; }
            set { SetPropertyValue<string>("invoiceNumber", ref _invoiceNumber, value); }
        }

        public string InvoiceNumberPrefix
        {
            get { return _invoiceNumberPrefix;}
            set { SetPropertyValue("InvoiceNumberPrefix",ref _invoiceNumberPrefix,value); }
        }

        public string InvoiceNumberBase
        {
            get { return _invoiceNumberBase;}
            set { SetPropertyValue("InvoiceNumberBase",ref _invoiceNumberBase,value); }
        }

        public string InvoiceNumberSuffix
        {
            get { return _invoiceNumberSuffix; }
            set { SetPropertyValue("InvoiceNumberSuffix", ref _invoiceNumberSuffix, value); }
        }

        public ComplianceCheckResult ComplianceCheckResult
        {
            get {
                return _complianceCheckResult;
            }
            set { SetPropertyValue("ComplianceCheckResult", ref _complianceCheckResult, value); }
        }

        /// <summary>
        /// CanChangeOtherStoreInvoiceNumber tells when this may change: only on a return from
        /// another store that is neither fulfilled nor voided. The setter itself does not check
        /// this.
        /// </summary>
        public string refOtherStoreInvoiceNumber
        {
            get { return _refOtherStoreInvoiceNumber; }
            set { SetPropertyValue(nameof(refOtherStoreInvoiceNumber),ref _refOtherStoreInvoiceNumber,value); }
        }

        public bool isOtherStoreReturn
        {
            get { return _isOtherStoreReturn; }
            set { SetPropertyValue(nameof(isOtherStoreReturn),ref  _isOtherStoreReturn,value); }
        }

        public string invoiceReferenceNumber
        {
            get { return _invoiceReferenceNumber; }
            set { SetPropertyValue(nameof(invoiceReferenceNumber),ref _invoiceReferenceNumber,value); }
        }

        [DefaultValue(false)]
        public bool ItemsHaveBeenReturned
        {
            get { return _itemsReturned; }
            set { SetPropertyValue( nameof(ItemsHaveBeenReturned),ref  _itemsReturned, value); }

            
        }

        //This Property is the sum of all Details
        public decimal subTotal
        {
            get { return _subtotal; }
            set { SetPropertyValue("subTotal", ref _subtotal, value); }
        }

        public decimal shippingAmount
        {
            get { return _shippingAmount; }
            set { SetPropertyValue<decimal>("shippingAmount", ref _shippingAmount, value); }
        }

        public decimal total
        {
            get { return _total; }
            set { SetPropertyValue("total", ref _total, value); }
        }

        public Galtefen.JSMS.Business.Model.Admin.Security.User soldBy
        {
            get { return _soldBy; }
            set { SetPropertyValue<User>("soldBy", ref _soldBy, value); }
        }

        public decimal tax
        {
            get { return _tax; }
            set { SetPropertyValue("tax", ref _tax, value); }
        }

        public decimal SecondaryTaxTotal
        {
            get { return _secondaryTaxTotal;}
            set { SetPropertyValue(nameof(SecondaryTaxTotal),ref _secondaryTaxTotal,value);}
        }



        public bool taxable
        {
            get { return _taxable; }
            set { SetPropertyValue("taxable", ref _taxable, value); }
        }

        public string InvoiceLookupCode
        {
            get { return _invoiceLookupCode; }
            set { SetPropertyValue(nameof(InvoiceLookupCode),ref _invoiceLookupCode,value); }
        }

        /// <summary>
        /// Each read calls getBalance, which adds up the posted payments again. The setter discards
        /// the value it is given.
        /// </summary>
        [NonPersistent]
        public decimal balance
        {
            get { return getBalance(); }
            set {  }
        }

        /// <summary>
        /// Stored in orderId. With an order set, CalculateTotals also recalculates the order and
        /// the back-order quantities, CanChangeCustomer returns false, and new lines reserve stock
        /// at their selling location.
        /// </summary>
        [Persistent("orderId")]
        [Association("OrderInvoices")]
        public Order order
        {
            get { return _order; }
            set { SetPropertyValue<Order>("order", ref _order, value); }
        }

        /// <summary>
        /// Holds the inventory log rows this ticket has written. Aggregated ties them to the
        /// ticket, and Delayed loads them only on first access. GetProposedInventoryRecords
        /// compares against them to find what is still to be logged.
        /// </summary>
        [Association("InvoiceProductInventoryLog")]
        [Aggregated]
        [Delayed]
        public XPCollection<ProductInventoryLog> inventoryAdjustments
        {
            get
            {
                return GetCollection<ProductInventoryLog>(nameof(inventoryAdjustments));
            }
        }


        [Association("InvoiceDetails")]
        public XPCollection<InvoiceDetail> details
        {
            get
            {
                return GetCollection<InvoiceDetail>(nameof(details));
            }
        }

        /// <summary>
        /// Holds both pending and posted payments. Balances, payment totals and most checks count
        /// only the posted ones.
        /// </summary>
        [Association("InvoicePayments")]
        public XPCollection<InvoicePayment> payments
        {
            get
            {
                return GetCollection<InvoicePayment>(nameof(payments));
            }
        }



        /// <summary>
        /// Builds a new list of distinct products in line order on each read. List.Contains uses
        /// each product's equality, so two lines of one product add it once, and lines without a
        /// product add a single null.
        /// </summary>
        [NonPersistent]
        public List<Product> products
        {
            get
            {
                List<Product> products = new List<Product>();
                foreach (InvoiceDetail detail in details)
                {
                    if (!products.Contains(detail.product))
                    {
                        products.Add(detail.product);
                    }
                }
                return products;
            }
        }

        /// <summary>
        /// Filled by AddLogMessage. Because of Delayed, the entries load only on first access.
        /// </summary>
        [Association("InvoiceLogEntries", typeof(InvoiceLog)), Aggregated]
        [Delayed]
        public XPCollection<InvoiceLog> logEntries
        {
            get { return GetCollection<InvoiceLog>(nameof(logEntries)); }
        }

        [NonPersistent]
        public string invoiceNumberAsString
        {
            get
            {
                // This reports the database id, not invoiceNumber, and shows "pending" until the
                // ticket is saved.
                if (id > 0)
                    return id.ToString();
                else
                    return "pending";
            }
            set { }
        }

        /// <summary>
        /// These are owned KPI rows that UpdateUserKpi keeps in step with the ticket.
        /// </summary>
        [Association("InvoiceKpi"), Aggregated]
        public XPCollection<InvoiceUserKpiEntry> UserKpiEntries
        {
            get
            {
                return GetCollection<InvoiceUserKpiEntry>(nameof(UserKpiEntries));
            }
        }




        /// <summary>
        /// A state of 0, which no member has, gives an empty string. An unlisted state is formatted
        /// by its enum name, so Shipped gives Unknown(Shipped).
        /// </summary>
        [NonPersistent]
        public string stateAsString
        {
            get
            {
                switch ((int)_state)
                {
                    case 0:
                        return "";
                    default:
                        break;
                }
                if (invoiceStateLookupTable.ContainsKey((int)_state))
                {
                    return invoiceStateLookupTable[(int)_state];
                }
                else
                {
                    return string.Format("Unknown({0})", _state);
                }
            }
            set
            {

            }
        }

        /// <summary>
        /// Uses the same lookup as stateAsString, applied to the value saved by Void. Null gives an
        /// empty string, and Void writes this text into its comments.
        /// </summary>
        [NonPersistent]
        public string previousStateAsString
        {
            get
            {
                if (!_previousState.HasValue)
                {
                    return "";
                }
                if (invoiceStateLookupTable.ContainsKey((int)_previousState))
                {
                    return invoiceStateLookupTable[(int)_previousState.Value];
                }
                else
                {
                    return string.Format("Unknown({0})", _previousState);
                }
            }
            set
            {

            }
        }

        /// <summary>
        /// A type of 0 gives an empty string. Any other value is looked up directly in
        /// invoiceTypeLookupTable, which is rebuilt for the lookup.
        /// </summary>
        [NonPersistent]
        public string invoiceTypeAsString
        {
            get
            {
                switch ((int)_invoiceType)
                {
                    case 0:
                        return "";
                    default:
                        break;
                }

                // An invoice type missing from the table throws here, unlike the state strings,
                // which fall back to "Unknown".
                return invoiceTypeLookupTable[(int)_invoiceType];
            }
            set
            {

            }
        }

        /// <summary>
        /// Both branches give the numeric type, so an unset type of 0 returns 0.
        /// </summary>
        [NonPersistent]
        public int invoiceTypeAsInt
        {
            get
            {
                switch ((int)_invoiceType)
                {
                    case 0:
                        return 0;
                    default:
                        break;
                }

                return (int)_invoiceType;
            }
            set
            {

            }
        }

        

        /// <summary>
        /// Stored in InvoiceClassId. A class with a tax table forces that table in
        /// GetEffectiveTaxTable. Its ReturnsMustUseClass is enforced by ValidateForPosting when its
        /// lines are later returned.
        /// </summary>
        [Persistent("InvoiceClassId")]
        public InvoiceClass Class
        {
            get { return _class; }
            set { SetPropertyValue(nameof(Class), ref _class, value); }
        }


        /// <summary>
        /// SetAsShipped and CompleteLayaway add fulfillments, and RollbackToInProgress removes
        /// them. The first fulfillment by id supplies shipDateTime.
        /// </summary>
        [Association("InvoiceFulfillments")]
        [Aggregated]
        public XPCollection<InvoiceFulfillment> invoiceFulfillments
        {
            get
            {
                return GetCollection<InvoiceFulfillment>(nameof(invoiceFulfillments));
            }
        }

        /// <summary>
        /// Each address is a copy owned by the ticket, made by SetBillingAddress or
        /// SetShippingAddress. Aggregated ties its lifetime to the ticket.
        /// </summary>
        [Aggregated]
        public InvoiceBillingAddress billingAddress
        {
            get { return _billingAddress; }
            set { SetPropertyValue<InvoiceBillingAddress>("billingAddress", ref _billingAddress, value); }
        }

        [Aggregated]
        public InvoiceShippingAddress shippingAddress
        {
            get { return _shippingAddress; }
            set { SetPropertyValue<InvoiceShippingAddress>("shippingAddress", ref _shippingAddress, value); }
        }


        /// <summary>
        /// Linked through the CustomerInvoice association. CanChangeCustomer only reports whether a
        /// change is allowed, and the setter itself does not check it.
        /// </summary>
        [Association("CustomerInvoice", typeof(Customer))]
        public Customer customer
        {
            get { return _customer; }
            set {

                SetPropertyValue<Customer>(nameof(customer), ref _customer, value);
                // Setting the customer while loading leaves the addresses and totals alone.
                // Otherwise it replaces both addresses with new copies and recalculates.
                if (!IsLoading)
                {
                    if (_customer != null)
                    {
                        // The price level follows the customer, and CalculateTotals reapplies it
                        // as well.
                        PriceLevel = customer.PriceLevel;
                        SetBillingAddress(customer.DefaultBillingAddress);
                        SetShippingAddress(customer.DefaultShippingAddress);    
                    }
                    else
                    {
                        PriceLevel = null;
                        SetBillingAddress(null);
                        SetShippingAddress(null);
                    }
                    

                    // The recalculation runs for both a new customer and a cleared one, because
                    // price level and tax table can change either way.
                    CalculateTotals();
                }
            }
        }

        [Persistent("invoiceReceiptImageId")]
        [Aggregated]
        public InvoiceReceiptImage receiptImage
        {
            get { return _receiptImage; }
            set { SetPropertyValue<InvoiceReceiptImage>("receiptImage", ref _receiptImage, value); }
        }

        /// <summary>
        /// Outside loading, a change to this property reaches OnChanged, which runs
        /// CalculateTotals. SetEffectiveTaxTable also assigns this property from inside
        /// CalculateTotals, so picking a new table there starts a nested recalculation.
        /// </summary>
        [Persistent("TaxTableId")]
        public TaxTable taxTable
        {
            get { return _taxTable; }
            set { SetPropertyValue<TaxTable>("taxTable", ref _taxTable, value); }
        }

        /// <summary>
        /// While this is true, GetEffectiveTaxTable keeps whatever table is already assigned,
        /// unless the class carries a table of its own.
        /// </summary>
        public bool taxTableOverride
        {
            get { return _taxTableOverride; }
            set { SetPropertyValue("taxTableOverride", ref _taxTableOverride, value); }
        }

        /// <summary>
        /// A shipping ticket adds shippingAmount to total, waits for hasShipped before gift cards
        /// and fulfillment, can take a state-based tax table, and refuses new products and returns
        /// once paid off.
        /// </summary>
        public bool isShipping
        {
            get { return _isShipping; }
            set { SetPropertyValue("isShipping", ref _isShipping, value); }
        }

        /// <summary>
        /// A pickup ticket posts its lines only after hasShipped is set, whatever its balance, and
        /// it must be a pickup ticket to become ReadyForPickup.
        /// </summary>
        public bool isPickup
        {
            get { return _isPickup; }
            set { SetPropertyValue("isPickup", ref _isPickup, value); }
        }

        /// <summary>
        /// No method in this class sets it. CreateControlNumber waits for it, CanChangeClass is
        /// blocked by it, and NeedsNumberAssigment compares it with ShouldHaveFinalNumber.
        /// </summary>
        public bool FinalNumberAssigned
        {
            get { return _finalNumberAssigned; }
            set { SetPropertyValue("FinalNumberAssigned", ref _finalNumberAssigned, value); }
        }

        public string tempNumber
        {
            get { return _tempNumber; }
            set { SetPropertyValue("tempNumber", ref _tempNumber, value); }
        }

        /// <summary>
        /// Apart from SentToExternalSystem, which CanSendToExternalPosInterface checks, these
        /// external-system fields are only stored here and copied into the replication DTO.
        /// </summary>
        public bool SentToExternalSystem
        {
            get { return _sentToExternalSystem; }
            set { SetPropertyValue("SentToExternalSystem", ref _sentToExternalSystem, value); }
        }

        public DateTime? SentToExternalSystemDate
        {
            get { return _sentToExternalSystemDate; }
            set { SetPropertyValue("SentToExternalSystemDate", ref _sentToExternalSystemDate, value); }
        }

        public int ExternalSystemStatus
        {
            get { return _externalSystemStatus; }
            set { SetPropertyValue("ExternalSystemStatus", ref _externalSystemStatus, value); }
        }

        public DateTime? ExternalSystemStatusDate
        {
            get { return _externalSystemStatusDate; }
            set { SetPropertyValue("ExternalSystemStatusDate", ref _externalSystemStatusDate, value); }
        }

        public bool ProcessedByExternalSystem
        {
            get { return _processedByExternalSystem; }
            set { SetPropertyValue("ProcessedByExternalSystem", ref _processedByExternalSystem, value); }
        }

        public DateTime? ProcessedByExternalSystemDate
        {
            get { return _processedByExternalSystemDate; }
            set { SetPropertyValue("ProcessedByExternalSystemDate", ref _processedByExternalSystemDate, value); }
        }

        /// <summary>
        /// System settings can mark each custom field visible and required.
        /// GetMissingRequiredCustomFieldName reports the first such field that is empty.
        /// </summary>
        public string CustomField1
        {
            get { return _customField1; }
            set { SetPropertyValue(nameof(CustomField1),ref  _customField1, value); }
        }

        public string CustomField2
        {
            get { return _customField2; }
            set { SetPropertyValue(nameof(CustomField2),ref  _customField2, value); }
        }

        public string CustomField3
        {
            get { return _customField3; }
            set { SetPropertyValue(nameof(CustomField3), ref _customField3, value); }
        }

        /// <summary>
        /// CreateControlNumber fills this control-number group together. A nonblank ControlNumber
        /// stops any further generation.
        /// </summary>
        public string ControlNumber
        {
            get { return _controlNumber; }
            set { SetPropertyValue(nameof(ControlNumber), ref _controlNumber, value); }
        }

        public string AuthorizationNumber
        {
            get { return _authorizationNumber; }
            set { SetPropertyValue(nameof(AuthorizationNumber), ref _authorizationNumber, value); }
        }

        public string QrCodeData
        {
            get { return _qrCodeData; }
            set { SetPropertyValue(nameof(QrCodeData),ref _qrCodeData,value); }
        }

        public DateTime? ControlNumberLimitDate
        {
            get { return _controlNumberLimitDate;}
            set { SetPropertyValue(nameof(ControlNumberLimitDate),ref _controlNumberLimitDate,value); }
        }

        public string ControlNumberNitEmisor
        {
            get { return _controlNumberNitEmisor; }
            set { SetPropertyValue(nameof(ControlNumberNitEmisor),ref _controlNumberNitEmisor,value); }
        }

        #region Replication
        /// <summary>
        /// AsCharmObject copies these replication fields into the DTO. Nothing else in this class
        /// reads them.
        /// </summary>
        public bool S2s
        {
            get
            {
                return _s2s;
            }
            set
            {
                SetPropertyValue(nameof(S2s), ref _s2s, value);
            }
        }

        public string S2sSource
        {
            get
            {
                return _s2sSource;
            }
            set
            {
                SetPropertyValue(nameof(S2sSource), ref _s2sSource, value);
            }
        }

        public string S2sRev
        {
            get
            {
                return _s2sRev;
            }
            set
            {
                SetPropertyValue(nameof(S2sRev), ref _s2sRev, value);
            }
        }

        public DateTime S2sRecvDateTime
        {
            get
            {
                return _s2sRecvDateTime;
            }
            set
            {
                SetPropertyValue(nameof(S2sRecvDateTime), ref _s2sRecvDateTime, value);
            }
        }
        #endregion

        public string tempFiscalDocumentNumber
        {
            get { return _tempFiscalDocumentNumber; }
            set { SetPropertyValue(nameof(tempFiscalDocumentNumber), ref _tempFiscalDocumentNumber, value); }
        }

        

        #endregion

        #region custom methods
        #region helper
        /// <summary>
        /// Only the three header values are set here; the lines are left as they are, which is why
        /// ConvertToPreselect converts each line itself.
        /// </summary>
        public void InitializeAsPreselect()
        {
            //Must Have State
            //Must have invoice type
            invoiceType = InvoiceType.PreSelect;
            state = InvoiceState.InProgress;
            isPickup = true;
        }

        /// <summary>
        /// A layaway, a pre-select or any ticket tied to an order reserves stock. AddProductAsSale
        /// uses this to give new lines a reserve location.
        /// </summary>
        public bool IsReserveAndSale()
        {
            return invoiceType == Invoice.InvoiceType.Layaway || invoiceType == Invoice.InvoiceType.PreSelect || order != null;
        }

        public bool IsInReserveState()
        {
            // A voided ticket is excluded first, so it never counts as reserved.
            if (state == InvoiceState.Voided) return false;
            return state == InvoiceState.Reserved 
                || state == InvoiceState.InProgress
                || state == InvoiceState.ReadyForPickup
                || state == InvoiceState.ReadyForShip;
        }

        /// <summary>
        /// Each call runs a database query through Session, and CheckAndPostInvoice calls it on
        /// every posting attempt that gets this far.
        /// </summary>
        public bool NeedsClassAssignment()
        {
            if (Class != null) return false;
            // A class is needed only when one is defined for this ticket's type.
            return Session.Query<InvoiceClass>().Any(ic => ic.InvoiceType == invoiceType);
        }

        public bool IsFullyPaid()
        {
            // A ticket with no details or no posted payments is never fully paid, even at a zero
            // balance.
            if (details.Any() == false) return false;
            if (payments.Where(p=>p.posted).Any() == false) return false;
            if (getBalance() != 0.00M) return false;
            return true;
        }

        public bool IsInFulfilledState()
        {
            if (state == InvoiceState.Voided) return false;
            // A shipped ticket counts as fulfilled even when its state is not Fulfilled, unless it
            // is voided.
            return state == InvoiceState.Fulfilled || _hasShipped;
        }

        /// <summary>
        /// Collects every commission from every line and keeps the distinct users. A null
        /// commission user counts as its own entry, so lines split between one user and no user
        /// give two entries and a null seller.
        /// </summary>
        public void UpdateSoldByUser()
        {
            List<InvoiceDetailCommission> commissions = new List<InvoiceDetailCommission>();
            Galtefen.JSMS.Business.Model.Admin.Security.User _seller = null;
            foreach (InvoiceDetail id in details)
            {
                commissions.AddRange(id.commission);
            }
            List<Galtefen.JSMS.Business.Model.Admin.Security.User> users = (from c in commissions select c.commissionUser).Distinct().ToList();
            // soldBy is set only when every commission belongs to the same single user. With no
            // commissions, or with several users, it becomes null.
            if (users.Count == 1) _seller = commissions.First().commissionUser;
            soldBy = _seller;
        }

        /// <summary>
        /// A fiscal document is due only once, on a non-voided ticket that is paid off and has
        /// posted payments.
        /// </summary>
        public bool IsReadyForFiscalDocument()
        {
            if (state == InvoiceState.Voided) return false;
            if (balance == 0)
            {
                if (payments.Any(p => p.posted))
                {
                    return !FiscalDocumentGenerated;
                }
            }
            return false;
        }
        #endregion
        #region can do
        /// <summary>
        /// Pickup needs a pickup ticket that has not shipped, is in ReadyForPickup and is fully
        /// paid.
        /// </summary>
        public bool CanPickup()
        {
            return isPickup && !hasShipped && state == InvoiceState.ReadyForPickup && balance == 0;
        }

        public bool CanShip()
        {
            // A cancelled ticket cannot ship, but an unpaid one can.
            return isShipping && !hasShipped && state != InvoiceState.Cancelled;
        }

        public bool CanSetUnsetReserve()
        {
            // Reserving toggles only between Open and Reserved. In any other state the setters do
            // nothing.
            return state == InvoiceState.Open || state == InvoiceState.Reserved;
        }

        public bool CanChangeCustomer()
        {
            return order == null;
        }

        public bool CanCancel()
        {
            if(state == InvoiceState.Voided || state == InvoiceState.Fulfilled) return false;
            // Cancelling requires posted payments that net to zero, together with a nonzero
            // balance.
            if (getPaymentTotal() != 0) return false;
            if (payments.Count(p => p.posted) == 0) return false;
            if (getBalance() == 0.00m) return false;
            return true;
        }

        /// <summary>
        /// Only a return from another store can change the referenced number, and only while it is
        /// neither fulfilled nor voided.
        /// </summary>
        public bool CanChangeOtherStoreInvoiceNumber()
        {
            if (state == InvoiceState.Fulfilled || state == InvoiceState.Voided) return false;
            return _isOtherStoreReturn;
        }

        /// <summary>
        /// The checks run in order: state first, then the import lock, then payment on shipping
        /// tickets, then the type. A session that is not the concrete AppSession skips the
        /// permission check on the import lock here.
        /// </summary>
        public bool CanAddProductsToInvoice()
        {
            if (state == InvoiceState.Fulfilled) return false;
            if (state == InvoiceState.Cancelled) return false;
            if (state == InvoiceState.ReadyForShip ||
                state == InvoiceState.ReadyForPickup) return false;
            var charmSession = AppSession as AppSession;
            if (charmSession != null)
            {
                if (importErrorLock && !charmSession.secCheck(SecDefs.JSMS_STORE_WEBORDER_IMPORTERROR))
                {
                    return false;
                }
            }

            // A shipping ticket that is fully paid is closed to new products.
            if (isShipping && balance == 0.00M) return false;
            // Only Sale, Layaway, SpecialOrder and PreSelect tickets take products. Any other
            // type, including Return and GiftCardPurchase, does not.
            if (invoiceType != InvoiceType.Sale
                && invoiceType != InvoiceType.Layaway
                && invoiceType != InvoiceType.SpecialOrder
                && invoiceType != InvoiceType.PreSelect) return false;
            return true;
        }

        /// <summary>
        /// The setting is read fresh on each call. With it off, any ticket outside the closed
        /// states can take a gift card. With it on, only an empty ticket or one already typed
        /// GiftCardPurchase can.
        /// </summary>
        public bool CanAddGiftCardToInvoice()
        {
            if (state == InvoiceState.Fulfilled) return false;
            if (state == InvoiceState.Cancelled) return false;
            if (state == InvoiceState.ReadyForShip ||
                state == InvoiceState.ReadyForPickup) return false;
            // AddGiftCardCredit reads the same key to switch the ticket to GiftCardPurchase.
            var giftCardSaleOnlyTransactionTypeEnabled = SettingsCoordinator.system.getSettingAsBool("system.invoice.giftcardtransactiontypeenabled", false);
            if (giftCardSaleOnlyTransactionTypeEnabled)
            {
                if(invoiceType == InvoiceType.GiftCardPurchase)
                {
                    return true;//if we are already a gift card purchase, we can add more.
                }
                else
                {
                    //if we are a sale/return/special order/etc, we can only add gift card iif there are ZERO details.  We can switch the type to be a GiftCardPurchase invoice.

                    if(details.Any()) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The checks run in this order: the import lock, then state, type and shipping, then the
        /// no-returns-on-sales setting, and last the manual-return permission.
        /// </summary>
        public bool CanReturnProducts()
        {
            var charmSession = AppSession as AppSession;
            if (charmSession != null)
            {
                if (importErrorLock && !charmSession.secCheck(SecDefs.JSMS_STORE_WEBORDER_IMPORTERROR))
                {
                    return false;
                }
            }
            if (state == InvoiceState.Fulfilled) return false;
            if (state == InvoiceState.Cancelled) return false;
            if (invoiceType == InvoiceType.PreSelect) return false;
            if (balance == 0.00M && isShipping) return false;
            
            // With this setting on, only Return tickets can take returns.
            if (SettingsCoordinator.system.getSettingAsBool("system.invoice.noreturnsonsales",false) && invoiceType != InvoiceType.Return)
            {
                return false;
            }

            // A session that is not the concrete class is treated as lacking the return permission.
            if (charmSession == null || !charmSession.secCheck(SecDefs.JSMS_STORE_RETURN_MANUAL_ALLOW))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null detail, or one from another ticket, throws before any rule is checked. Fulfilled
        /// tickets, including shipped ones, refuse removal.
        /// </summary>
        public bool CanRemoveDetail(InvoiceDetail detail)
        {
            if (detail == null) throw new ArgumentNullException(nameof(detail));
            if (detail.Invoice != this) throw new InvalidOperationException("This invoiceDetail does not belong to this invoice");
            if (IsInFulfilledState()) return false;
            // Kit member lines cannot be removed one by one, and neither can gift certificates
            // whose credit was already applied.
            if (detail.refKitProductDetail != null) return false;
            if (detail.widgetType == InvoiceDetail.WidgetType.GiftCertificate)
            {
                if (detail.GiftCertificateCreditApplied) return false;
            }
            return true;
        }

        /// <summary>
        /// Changing a line's data follows exactly the same rules as removing it, including the
        /// exceptions for a null or foreign detail.
        /// </summary>
        public bool CanChangeDetailData(InvoiceDetail detail)
        {
            return CanRemoveDetail(detail);
        }

        /// <summary>
        /// Metadata can change on any line in any state, and the detail is not checked.
        /// </summary>
        public bool CanChangeDetailMetaData(InvoiceDetail detail)
        {
            return true;
        }

        /// <summary>
        /// Every state other than Voided, Open and InProgress can roll back, including Reserved,
        /// Cancelled and the ready and shipped states.
        /// </summary>
        public bool CanRollbackToInProgress()
        {
            if (state == InvoiceState.Voided || state == InvoiceState.Open || state == InvoiceState.InProgress) return false;
            return true;
        }

        /// <summary>
        /// Only Sale and Layaway tickets convert, and only when they have no return lines and are
        /// neither cancelled nor voided.
        /// </summary>
        public bool CanConvertToPreselect()
        {
            if (invoiceType != InvoiceType.Sale && invoiceType != InvoiceType.Layaway) return false;
            if (state == InvoiceState.Cancelled || state == InvoiceState.Voided) return false;
            if (HasReturns()) return false;
            return true;
        }

        public bool CanCreateInventoryLogRecords()
        {
            // A pre-select has no inventory effect while Open or InProgress.
            if (invoiceType == InvoiceType.PreSelect)
            {
                switch (state)
                {
                    case InvoiceState.Open:
                    case InvoiceState.InProgress:
                        return false;
                    default:
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// True only for a ticket that has not been sent and is not voided.
        /// </summary>
        public bool CanSendToExternalPosInterface()
        {
            if (SentToExternalSystem) return false;
            if (state == InvoiceState.Voided) return false;
            if (SentToExternalSystem) return false;
            return true;
        }

        public bool CanSetReadyForPickup()
        {
            // Marking a ticket ready for pickup requires InProgress, pickup, a positive total
            // quantity and a customer. Full payment is also required when the preselect setting
            // demands it.
            return state == InvoiceState.InProgress && isPickup && totalQuantity() > 0 && customer != null && (SettingsCoordinator.system.getSettingAsBool("system.invoice.preselect.mustbepaidfull", false) == false || balance == 0);
        }

        /// <summary>
        /// The class becomes fixed once a fiscal document or a final number exists, once the ticket
        /// is voided, and on gift-card-only tickets.
        /// </summary>
        public bool CanChangeClass()
        {
            return !FiscalDocumentGenerated && state != Invoice.InvoiceState.Voided && !_finalNumberAssigned && invoiceType != InvoiceType.GiftCardPurchase;
        }

        /// <summary>
        /// Lines for gift certificates or store payments block unvoiding, and so do payments made
        /// by gift certificate or store credit.
        /// </summary>
        public bool CanUnvoid()
        {
            var hasGiftCertificateDetail = details.Any(x => x.widgetType == InvoiceDetail.WidgetType.GiftCertificate || x.widgetType == InvoiceDetail.WidgetType.StorePayment);
            if (hasGiftCertificateDetail) return false;

            var hasGiftCertificatePayment = payments.Any(x => (x.method.HasValue && x.method.Value == InvoicePayment.InvoicePaymentMethodType.giftCertificate) || (x.method.HasValue && x.method.Value == InvoicePayment.InvoicePaymentMethodType.storeCredit));
            if (hasGiftCertificatePayment) return false;

            // Only a ticket that has a recorded previous state can be unvoided, and gift
            // certificate or store credit activity blocks it.
            return previousState != null;
        }

        public bool CanVoid()
        {
            // Example with the defaults of 180 days and both switches on: an unfulfilled ticket
            // can be voided, and a ticket fulfilled 200 days ago cannot.
            int voidOK = SettingsCoordinator.system.getSettingAsInt("system.invoice.allowvoiddays", 180);//days
            bool allowVoid = SettingsCoordinator.system.getSettingAsBool("system.invoice.allowvoid", true);
            bool allowVoidUnfulfilled = SettingsCoordinator.system.getSettingAsBool("system.invoice.allowvoidunfulfilled", true);
            // Unfulfilled tickets can be voided if either setting allows it. Fulfilled tickets
            // also need allowVoid, must fall within the day limit, and must have no fiscal
            // document. A limit of 0 or less means no age limit.
            if (!IsInFulfilledState())
            {
                if (allowVoid) return true;
                return allowVoidUnfulfilled;
            }
            if (allowVoid == false) return false;
            if (voidOK > 0)
            {
                // A shipped ticket whose fulfilledDate is still DateTime.MinValue counts as
                // fulfilled. Its age exceeds any positive limit, so it cannot be voided.
                if (DateTime.Now.Subtract(fulfilledDate).TotalDays > voidOK)
                {
                    return false;
                }
            }
            if (FiscalDocumentGenerated) return false;
            return true;
        }

        /// <summary>
        /// The rate can change only when the class can change, the ticket is not fulfilled and no
        /// class tax table applies.
        /// </summary>
        public bool CanChangeTaxRate()
        {
            if (CanChangeClass())
            {
                if (IsInFulfilledState()) return false;
                // The rate can be changed only when no class imposes a tax table.
                return Class?.TaxTable == null;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #region Do Stuff
        /// <summary>
        /// Throws when rollback is not allowed. The inventory effect is not reversed here. The next
        /// save compares the new impact with the logged adjustments and writes the difference.
        /// </summary>
        public void RollbackToInProgress()
        {
            if (CanRollbackToInProgress() == false) throw new InvalidOperationException("Unable to roll back");
            state = InvoiceState.InProgress;
            hasShipped = false;

            // The collection is copied to an array first, so removing items does not disturb the
            // loop.
            foreach (InvoiceFulfillment fulfilment in invoiceFulfillments.ToArray())
            {
                invoiceFulfillments.Remove(fulfilment);
                fulfilment.Delete();
            }
            AddLogMessage(InvoiceLog.LogEntryType.letInfo, string.Format("Rolling back to In-Progress"));
        }

        /// <summary>
        /// Throws unless CanConvertToPreselect passes. Non-return lines become ReserveAndSale, so
        /// GetCurrentImpact reserves their stock. Return lines keep their type but still go through
        /// ConvertToLayaway. The log entry includes the user's name, or nothing when the user is
        /// null.
        /// </summary>
        public void ConvertToPreselect(Galtefen.JSMS.Business.Model.Admin.Security.User usr)
        {
            if (!CanConvertToPreselect()) throw new InvalidOperationException("Can't do it");

            invoiceType = InvoiceType.PreSelect;
            state = InvoiceState.InProgress;
            InitializeAsPreselect();

            foreach (InvoiceDetail d in details)
            {
                if (d.invoiceDetailType != InvoiceDetail.InvoiceDetailType.Return)
                {
                    d.invoiceDetailType = InvoiceDetail.InvoiceDetailType.ReserveAndSale;
                }
                //else leave it as a return
                d.ConvertToLayaway();
            }
            AddLogMessage(InvoiceLog.LogEntryType.letInfo, string.Format("Converting to Pre-Select {0}", usr?.Name));
        }

        public decimal getBalance()
        {
            // Shipping is always included here. The total, by contrast, adds shipping only when
            // isShipping is set, so the two can differ on a non-shipping ticket that has a
            // shipping amount.
            return subTotal + shippingAmount + tax + SecondaryTaxTotal - getPaymentTotal();
        }

        /// <summary>
        /// Adds up line totals only, without tax or shipping. ToList reads the collection once
        /// before summing.
        /// </summary>
        public decimal getProductTotal()
        {
            return (from id in details.ToList() select id.total).Sum();
        }

        public decimal getPaymentTotal()
        {
            // Only posted payments count toward the balance. Pending payments do not reduce it.
            return payments.Where(ip => ip.posted).Sum(ip => ip.amount);
        }

        public bool HasPostedPayments()
        {
            return payments.Any(p => p.posted);
        }

        /// <summary>
        /// A line typed Return counts whatever its quantity.
        /// </summary>
        public bool HasReturns()
        {
            return details.Any(d => d.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Return);
        }
        #endregion
        #endregion

        #region Totals and Posting
        /// <summary>
        /// Builds the proposed KPI rows from the current ticket, then updates, creates or deletes
        /// stored rows to match. Returns how many rows were created, updated, matched and deleted.
        /// CalculateTotals and OnSaving both call it.
        /// </summary>
        public ValidationResults UpdateUserKpi()
        {
            ValidationResults results = new ValidationResults();
            List<UserKpiEntry> proposedKpis = new List<UserKpiEntry>();
            // KPI rows are proposed only for fulfilled tickets. In any other state the proposed
            // list is empty, so the loop below deletes every existing KPI row.
            if (state == InvoiceState.Fulfilled)
            {
                if (soldBy != null)
                {
                    // Example: lines of qty 2 totalling 100 and qty -1 totalling -30, with a
                    // subTotal of 70, give RegularSales 70, RegularUnits 1, ReturnedSales 30 and
                    // ReturnedUnits 1.
                    UserKpiEntry sellerKpi = new UserKpiEntry
                    {
                        User = soldBy,
                        RegularSales = subTotal,
                        RegularTickets = 1,
                        RegularUnits = details.Sum(id => id.qty),
                        ReportDate = fulfilledDate.Date,
                        SplitSales = 0,
                        SplitTickets = 0,
                        SplitUnits = 0,
                        ReturnedSales = Math.Abs(details.Where(id => id.qty < 0).Sum(id => id.total)),
                        ReturnedUnits = Math.Abs(details.Where(id => id.qty < 0).Sum(id => id.qty))
                    };
                    proposedKpis.Add(sellerKpi);
                }
                else
                {
                    // Only reached when no single seller owns every commission. Each commission
                    // user gets a split share instead of regular figures.
                    foreach (InvoiceDetailCommission commission in details.SelectMany(d => d.commission.Where(c => c.commissionUser != null)))
                    {
                        // Rows are merged by user id, so several lines for the same user add into
                        // one row.
                        UserKpiEntry userKpi = proposedKpis.FirstOrDefault(k => k.User.id == commission.commissionUser.id);
                        if (userKpi == null)
                        {
                            userKpi = new UserKpiEntry { User = commission.commissionUser };
                            proposedKpis.Add(userKpi);
                        }
                        userKpi.ReportDate = fulfilledDate.Date;
                        // Example: a line total of 100 at a 0.5 share adds 50 to SplitSales, and a
                        // qty of 3 at 0.5 adds 1.5 to SplitUnits.
                        userKpi.SplitSales += Math.Round(commission.invoiceDetail.total * commission.percentage, 2);
                        // Each detail adds 1/detailCount of a ticket, weighted by percentage.
                        // Example: 4 details at a 0.5 share give 0.125 each, which rounds to 0.13.
                        // Because of rounding, the sum can drift from exactly 1.
                        userKpi.SplitTickets += Math.Round(1.0m / details.Count * commission.percentage, 2);
                        userKpi.SplitUnits += Math.Round(commission.invoiceDetail.qty * commission.percentage, 2);
                        if (commission.invoiceDetail.qty < 0)
                        {
                            userKpi.ReturnedSales += Math.Round(Math.Abs(commission.invoiceDetail.total * commission.percentage), 2);
                            userKpi.ReturnedUnits += Math.Round(Math.Abs(commission.invoiceDetail.qty * commission.percentage), 2);
                        }
                    }
                }
            }

            // Stored rows are matched to proposals by user id, so at most one stored row per user
            // is updated.
            foreach (UserKpiEntry proposedKpi in proposedKpis)
            {
                bool isNew = false;
                InvoiceUserKpiEntry kpiEntry = UserKpiEntries.FirstOrDefault(u => u.User.id == proposedKpi.User.id);
                if (kpiEntry == null)
                {
                    // A new row counts as created even when its values then match. It is not also
                    // counted as updated or matched.
                    results.Created++;
                    isNew = true;
                    kpiEntry = new InvoiceUserKpiEntry(Session) { User = proposedKpi.User, Invoice = this };
                }
                // Rows that already match are left untouched and only counted. This avoids marking
                // the object dirty when nothing changed.
                if (!proposedKpi.IsEqualTo(kpiEntry))
                {
                    if (!isNew)
                    {
                        results.Updated++;
                    }
                    kpiEntry.Invoice = this;
                    kpiEntry.ReportDate = proposedKpi.ReportDate;
                    kpiEntry.RegularSales = proposedKpi.RegularSales;
                    kpiEntry.RegularTickets = proposedKpi.RegularTickets;
                    kpiEntry.RegularUnits = proposedKpi.RegularUnits;
                    kpiEntry.SplitSales = proposedKpi.SplitSales;
                    kpiEntry.SplitTickets = proposedKpi.SplitTickets;
                    kpiEntry.SplitUnits = proposedKpi.SplitUnits;
                    kpiEntry.ReturnedSales = proposedKpi.ReturnedSales;
                    kpiEntry.ReturnedUnits = proposedKpi.ReturnedUnits;
                }
                else if (!isNew)
                {
                    results.Matched++;
                }
            }

            // This removes stored KPI rows for users who are no longer proposed, so the stored set
            // matches the proposed set exactly.
            foreach (InvoiceUserKpiEntry thisKpi in UserKpiEntries.ToList())
            {
                // The stored rows are copied with ToList first, so removing rows inside the loop
                // does not disturb it.
                if (!proposedKpis.Any(pkpi => pkpi.User.id == thisKpi.User.id))
                {
                    UserKpiEntries.Remove(thisKpi);
                    thisKpi.Delete();
                    results.Deleted++;
                }
            }
            return results;
        }

        /// <summary>
        /// Changes made while XPO loads the object are ignored, so stored values do not trigger a
        /// recalculation. Only taxTable changes recalculate here. Every other property leaves the
        /// totals as they are until CalculateTotals runs.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            base.OnChanged(propertyName, oldValue, newValue);
            if (IsLoading) return;
            if (propertyName == "taxTable")
            {
                CalculateTotals();
            }
        }

        /// <summary>
        /// Runs on every save, so each save can add inventory log rows. Only the difference between
        /// the current impact and the existing adjustments is written.
        /// </summary>
        protected override void OnSaving()
        {
            // Order matters here. Inventory records come first, then the control number, and the
            // KPI rows are rebuilt last, just before the base save.
            CreateProposedInventoryRecords();
            // The control number is generated before the KPI update. A failed attempt is logged as
            // an error on the ticket.
            CreateControlNumber();
            UpdateUserKpi();
            base.OnSaving();
        }

        /// <summary>
        /// Return lines carry negative quantities, so the sum is net. Lines of 3 and -1 give 2.
        /// </summary>
        public int totalQuantity()
        {
            return details.Sum(d => d.qty);
        }

        public void SetAsReserved()
        {
            if (state == InvoiceState.Open)
            {
                state = InvoiceState.Reserved;
            }
        }

        public void SetAsUnReserved()
        {
            if (state == InvoiceState.Reserved)
            {
                state = InvoiceState.Open;
            }
        }

        /// <summary>
        /// Throws if the ticket has already shipped. The fulfillment covers every current line and
        /// is posted at once, before the lines themselves are posted.
        /// </summary>
        public void SetAsShipped()
        {
            if (hasShipped) throw new InvalidOperationException(Properties.Resources.Invoice_SetAsShipped_Invoice_already_shipped);
            // Totals are recalculated before the fulfillment captures the details and again after
            // posting, so the check that follows sees current figures.
            CalculateTotals();
            InvoiceFulfillment newFulfillment = CreateFulfillment();
            newFulfillment.posted = true;
            newFulfillment.comments = "Shipment/Pickup";
            invoiceFulfillments.Add(newFulfillment);
            hasShipped = true;
            // Each line is posted after the fulfillment has been added.
            foreach (InvoiceDetail d in details)
            {
                d.Post();
            }
            CalculateTotals();
            AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Set as shipped");
            // Because hasShipped is now true, CheckAndPostInvoice can fulfil a shipping ticket
            // here once it is fully paid.
            CheckAndPostInvoice(false);
        }

        /// <summary>
        /// Returns early when the ticket is cancelled, waits for a required fiscal document, is
        /// already fulfilled with a date, or needs a class. Otherwise it posts lines and gift cards
        /// and then either fulfils the ticket or moves it from Open to InProgress.
        /// </summary>
        public void CheckAndPostInvoice(bool doNotChangeFulfilledDate = false)
        {
            // Cancelled tickets are never reposted.
            if (state == InvoiceState.Cancelled) return;
            CalculateTotals();

            // The fiscal requirement is worked out from the culture only once, and is then kept on
            // the ticket. Changing a culture or setting later does not change tickets that already
            // have a value.
            if (!IsFiscalRequired.HasValue)
            {
                // The culture is read once here, and the result is stored in IsFiscalRequired.
                var culture = CultureInfo.CultureString;
                // es-AR, es-CR and es-BO need a fiscal document without any setting. es-PE needs
                // one unless its setting is turned off, because that setting defaults to true.
                // es-CL, es-CO and es-PA need their setting turned on, and es-GT needs a nonblank
                // certificate setting.
                bool fiscalRequired = culture == "es-AR"
                    || culture == "es-CR"
                    || (culture == "es-PE" && SettingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfacePeruFaceleHabilitado, true))
                    || (culture == "es-CL" && SettingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceChileAlreVanEnabled, false))
                    || (culture == "es-GT" && !string.IsNullOrWhiteSpace(SettingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexLlaveCert, "")))
                    || (culture == "es-CO" && SettingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceColombiaRUAEnabled, false))
                    || (culture == "es-PA" && SettingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfacePanamaSiteckEnabled, false))
                    || culture == "es-BO";
                IsFiscalRequired = fiscalRequired;
            }

            // With this setting on, a ticket can be fulfilled before its fiscal document exists.
            bool fulfillIfNotGenerated = SettingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceFulfillIfNotGenerated, false);
            // When a fiscal document is required but not yet generated, the state is pulled back
            // to Open or InProgress. This holds even if the ticket was already Fulfilled, unless
            // the fulfill-if-not-generated setting is on.
            if (IsFiscalRequired.Value && !FiscalDocumentGenerated && !fulfillIfNotGenerated)
            {
                // Example: an es-AR ticket with no fiscal document and one posted payment becomes
                // InProgress here, even if it was Fulfilled before.
                state = HasPostedPayments() ? InvoiceState.InProgress : InvoiceState.Open;
                return;
            }

            // This runs after the fiscal check on purpose. A fulfilled ticket that already has a
            // fulfilled date is left alone, so the posting steps below do not run twice.
            if (state == InvoiceState.Fulfilled && fulfilledDate != DateTime.MinValue) return;

            // A ticket cannot be fulfilled while an invoice class exists for its type and none is
            // assigned. It stays Open, or InProgress if it has posted payments.
            if (NeedsClassAssignment())
            {
                state = HasPostedPayments() ? InvoiceState.InProgress : InvoiceState.Open;
                return;
            }

            // The && operator binds tighter than ||. The details post when a non-pickup ticket is
            // paid off and not shipping, or is shipping and has shipped. They also post when a
            // pickup ticket has shipped.
            if ((getBalance() == 0 && !isShipping || isShipping && hasShipped) && !isPickup || isPickup && hasShipped)
            {
                foreach (InvoiceDetail d in details)
                {
                    d.Post();
                }
            }

            // Gift cards are only posted once the balance is exactly zero. A failure is recorded
            // on the detail, and the card stays unapplied.
            if (getBalance() == 0)
            {
                // This runs at a zero balance even for a shipping ticket that has not shipped yet.
                // Fulfillment below still waits for the shipment.
                PostGiftCards();
            }

            // Fulfillment waits until every gift card detail has its credit applied. If any
            // posting failed, the ticket stays in its current state until a later call succeeds.
            if (CanPostGiftCards() && AllGiftCardsPosted())
            {
                // This is reached only with a zero balance, a ticket that has shipped or does not
                // ship, and every gift card applied.
                state = InvoiceState.Fulfilled;
                // The fulfilled date is reset unless the caller asks to keep it. Even then, a date
                // on or before 1 Jan 2020 is replaced, which includes the unset DateTime.MinValue.
                if (!doNotChangeFulfilledDate || fulfilledDate <= new DateTime(2020, 1, 1))
                {
                    fulfilledDate = DateTime.Now;
                }
                if (SettingsCoordinator.system.getSettingAsBool("system.invoice.usereferencecurrency", false))
                {
                    // The currency code comes from a setting. The lookup result supplies both the
                    // code and the rate recorded on the ticket.
                    var exchangeRate = CurrencyExchangeRatesRepository.GetForeignCurrencyPaymentExchangeRateWithCode(SettingsCoordinator.system["system.invoice.referencecurrencycode"]);
                    if (exchangeRate != null)
                    {
                        ReferenceCurrency = exchangeRate.ForeignCurrency?.Code;
                        ReferenceCurrencyRate = exchangeRate.Rate;
                        AddLogMessage(InvoiceLog.LogEntryType.letInfo, string.Format("Using Currency ${0} with Rate ${1}", ReferenceCurrency, ReferenceCurrencyRate));
                    }
                    else
                    {
                        // With no rate found, the reference currency is cleared and the rate is
                        // set to 1. This keeps the ticket totals as they are when converted.
                        ReferenceCurrency = null;
                        ReferenceCurrencyRate = 1;
                    }
                }

                // Both methods validate and throw ValidationFailedException on errors. By the time
                // they run, the state and fulfilled date above are already assigned.
                if (invoiceType == InvoiceType.Layaway)
                {
                    CompleteLayaway();
                }
                else if (invoiceType == InvoiceType.PreSelect)
                {
                    CompletePreselect();
                }
                return;
            }

            // Only an Open ticket is moved forward here, so the other non-final states are never
            // moved backwards.
            if (getPaymentTotal() > 0 || isShipping && hasShipped)
            {
                if (state == InvoiceState.Open)
                {
                    state = InvoiceState.InProgress;
                }
            }
        }

        /// <summary>
        /// A ticket with no gift card lines counts as fully posted.
        /// </summary>
        public bool AllGiftCardsPosted()
        {
            return !details.Any(id => id.widgetType == InvoiceDetail.WidgetType.GiftCertificate && !id.GiftCertificateCreditApplied);
        }

        /// <summary>
        /// The balance must be exactly zero, and a shipping ticket must also have shipped.
        /// </summary>
        public bool CanPostGiftCards()
        {
            return getBalance() == 0 && (!isShipping || isShipping && hasShipped);
        }

        /// <summary>
        /// True when gift cards are due for posting but at least one is not yet applied.
        /// </summary>
        public bool HasUnpostedGiftCards()
        {
            return CanPostGiftCards() && !AllGiftCardsPosted();
        }

        /// <summary>
        /// Tries every unapplied gift card line. A failure is recorded on that line, and the loop
        /// moves on to the next card. A result line is logged for each card, whether it succeeded
        /// or not.
        /// </summary>
        public void PostGiftCards()
        {
            foreach (InvoiceDetail giftCardDetail in details.Where(id => id.widgetType == InvoiceDetail.WidgetType.GiftCertificate && !id.GiftCertificateCreditApplied))
            {
                // The log message shows the ticket total, not the card's own amount.
                AddLogMessage(InvoiceLog.LogEntryType.letInfo, string.Format("Posting GC {0} for {1}", giftCardDetail.GiftCertificateNumber, total));
                try
                {
                    giftCardDetail.PostGiftCertificate();
                }
                catch (Exception ex)
                {
                    AddLogMessage(InvoiceLog.LogEntryType.letError, string.Format("Unexpected error {0}", ex.Message));
                    giftCardDetail.GiftCertificateCreditApprovalCode = "ERROR";
                    giftCardDetail.GiftCertificateCreditApprovalMessage = ex.Message;
                    giftCardDetail.GiftCertificateCreditApplied = false;
                }
                AddLogMessage(InvoiceLog.LogEntryType.letInfo, string.Format("Result / Code = {0} / Msg = {1}", giftCardDetail.GiftCertificateCreditApprovalCode, giftCardDetail.GiftCertificateCreditApprovalMessage));
            }
        }

        public void RollupDetails()
        {
        }

        /// <summary>
        /// The entry uses local DateTime.Now, is created in the ticket's Session and is added to
        /// logEntries.
        /// </summary>
        public void AddLogMessage(InvoiceLog.LogEntryType type, string message)
        {
            InvoiceLog logEntry = new InvoiceLog(Session)
            {
                dateTime = DateTime.Now,
                invoice = this,
                message = message,
                type = type
            };
            logEntries.Add(logEntry);
        }

        /// <summary>
        /// Example: list 50, price 40 and qty 2 adds 20, and the same line with qty -1 subtracts
        /// 10. A price above list also adds to the total, because the difference is taken as an
        /// absolute value.
        /// </summary>
        public decimal GetTotalDiscount()
        {
            decimal totalDiscount = 0;
            foreach (InvoiceDetail d in details)
            {
                decimal discount = d.listPrice - Math.Abs(d.price);
                // The discount is counted in absolute terms per unit and multiplied by the signed
                // quantity, so return lines reduce the total discount.
                totalDiscount += Math.Abs(discount) * d.qty;
            }
            return totalDiscount;
        }

        /// <summary>
        /// Turns each line into a calculator input keyed by gid. Lines created as payment fees
        /// compute tax from a fee amount that already includes tax, with value rounding on.
        /// </summary>
        public TicketTaxCalculationResult GetLegacyTaxCalculationResults()
        {
            // A line is taxable only when the ticket, the line and its widget type are all
            // taxable. The second tax also needs Taxable2.
            List<TicketTaxDetail> taxDetails = details.Select(id => new TicketTaxDetail
            {
                Gid = id.gid,
                IsTaxable = taxable && id.taxable && id.IsTaxableWidgetType(),
                IsTaxable2 = taxable && id.taxable && id.Taxable2 && id.IsTaxableWidgetType(),
                Qty = id.qty,
                UnitPrice = id.price,
                UseValueRounding = id.RefFeeInvoicePayment != null,
                CalculateTaxAmountFromUnitPriceWithTax = id.RefFeeInvoicePayment != null,
                UnitPriceWithTax = id.RefFeeInvoicePayment?.FeeAmountWithTax ?? 0m,
                UnitSecondaryTaxAdjustment = id.UnitSecondaryTaxAdjustment.GetValueOrDefault(),
                UnitTaxAdjustment = id.UnitTaxAdjustment.GetValueOrDefault()
            }).ToList();
            return TaxCalculator.CalculateTaxForTicket(taxDetails);
        }

        /// <summary>
        /// Writes the tax fields on each line and the ticket's tax, secondary tax and taxable
        /// subtotal. CalculateTotals calls it after the subtotal is set.
        /// </summary>
        public void CalculateTaxesForTicket()
        {
            // With external tax calculation, the detail tax amounts are trusted and summed as they
            // stand, and the tax calculator is skipped.
            if (TaxCalculationMethod.GetValueOrDefault() == TransactionTaxCalculationMethod.External)
            {
                // Under External tax this subtotal covers every line, taxable or not.
                taxableSubTotal = details.Sum(id => id.price * id.qty);
                tax = details.Sum(id => id.taxAmount);
                SecondaryTaxTotal = details.Sum(id => id.SecondaryTaxAmount);
                return;
            }

            // The calculator works from the rate table that SetEffectiveTaxTable set earlier in
            // CalculateTotals.
            TicketTaxCalculationResult taxResult = GetLegacyTaxCalculationResults();
            foreach (TicketDetailTaxCalculationResult det in taxResult.Details)
            {
                // Each calculator result is matched back by gid. First() throws if a detail's gid
                // is missing from the ticket.
                InvoiceDetail detail = details.First(i => i.gid == det.Gid);
                detail.taxAmount = det.TotalTax1;
                detail.SecondaryTaxAmount = det.TotalTax2;
            }
            taxableSubTotal = taxResult.Taxable1SubTotal;
            tax = taxResult.TotalTax1;
            SecondaryTaxTotal = taxResult.TotalTax2;
        }

        /// <summary>
        /// Recalculates the whole ticket. It also rebuilds the seller and the KPI rows and, when an
        /// order is linked, the order totals, so it changes more than the money fields.
        /// </summary>
        public void CalculateTotals()
        {
            // The price level and the tax table must be set before the details recalculate. Each
            // detail's total and tax depend on both.
            SetInvoicePriceLevel();
            SetEffectiveTaxTable();
            foreach (InvoiceDetail d in details)
            {
                // Each line recalculates its own total against the price level and tax table just
                // set.
                d.CalculateTotal();
            }
            // The subtotal is taken after the details recalculate, and taxes are taken after the
            // subtotal. Reordering these steps uses stale values.
            subTotal = details.Sum(d => d.total);
            CalculateTaxesForTicket();
            // Shipping is part of the total only when the ticket ships.
            total = subTotal + tax + SecondaryTaxTotal + (isShipping ? shippingAmount : 0);
            UpdateSoldByUser();
            // The KPI rows are rebuilt on every recalculation, as well as on save.
            UpdateUserKpi();
            // The linked order is recalculated only after this ticket's own totals are final.
            if (order != null)
            {
                order.CalculateTotals();
            }
            UpdateBackOrderTotals();
        }

        private void UpdateBackOrderTotals()
        {
            // Back-order quantities are refreshed only after shipping, and only for products that
            // appear on the linked order.
            if (!hasShipped) return;
            if (order != null)
            {
                foreach (InvoiceDetail det in details)
                {
                    // Products are compared by reference.
                    if (order.Details.Any(od => od.Product == det.product))
                    {
                        det.QtyBackOrdered = order.GetQtyPendingShipmentFor(det.product);
                    }
                }
            }
        }

        /// <summary>
        /// Without a customer the current price level is kept. Only the customer setter clears it.
        /// </summary>
        private void SetInvoicePriceLevel()
        {
            if (_customer != null)
            {
                this.PriceLevel = _customer.PriceLevel;
            }
        }

        /// <summary>
        /// Returns 0 when no table is set. Otherwise it returns the table's own rate.
        /// </summary>
        public decimal GetTaxRate()
        {
            if (taxTable != null) return taxTable.rate;
            return 0;
        }

        private TaxTable GetEffectiveTaxTable()
        {
            // Precedence runs: class tax table, then a manual override, then none when the ticket
            // is not taxable, then the default. Next comes the billing-state table, and finally
            // the shipping-state table.
            if (Class?.TaxTable != null) return Class.TaxTable;
            if (taxTableOverride) return taxTable;

            // The default table is looked up before the taxable check, so a non-taxable ticket
            // still runs this query.
            TaxTable defaultTaxTable = Session.Query<TaxTable>().FirstOrDefault(t => t.defaultRate);
            if (!taxable) return null;
            if (!isShipping) return defaultTaxTable;
            // Pickup shipping and incomplete addresses fall back to the default table, so
            // location-based tax applies only to real shipments with both states known.
            if (shippingMethod != null && shippingMethod.code == "PICKUP") return defaultTaxTable;
            if (shippingAddress == null || billingAddress == null) return defaultTaxTable;
            if (shippingAddress.state == null || billingAddress.state == null) return defaultTaxTable;

            // Within the billing state, a table marked defaultRate is preferred. Example: a
            // taxable shipping ticket sent by a method other than PICKUP, whose billing state has
            // no table but whose shipping state has one, gets the shipping state's table below.
            TaxTable stateTaxTable = Session.Query<TaxTable>()
                .Where(t => t.state.id == billingAddress.state.id)
                .OrderByDescending(t => t.defaultRate)
                .FirstOrDefault();
            if (stateTaxTable != null) return stateTaxTable;

            // This can return null when no table matches the shipping state.
            return Session.Query<TaxTable>().FirstOrDefault(t => t.state.id == shippingAddress.state.id);
        }

        public TaxTable SetEffectiveTaxTable()
        {
            // Assigning the table here also reaches OnChanged when the value changes.
            taxTable = GetEffectiveTaxTable();
            // The calculator's rate table is shared state. It must be set before each ticket
            // calculation, or a table left over from another ticket would be used.
            TaxCalculator.RateTable = taxTable;
            return taxTable;
        }

        /// <summary>
        /// Example: a ReserveAndSale line of qty 2 on a reserved ticket gives -2 on hand at its
        /// location and +2 reserved at the reserve location. Once fulfilled, a third entry of -2
        /// reserved is added, which leaves -2 on hand. A Sale line on an Open ticket gives nothing,
        /// and other line types add nothing.
        /// </summary>
        public IEnumerable<InventoryImpact> GetCurrentImpact()
        {
            List<InventoryImpact> impacts = new List<InventoryImpact>();
            foreach (InvoiceDetail detail in details.Where(d => d.ImpactsInventory()))
            {
                switch (detail.invoiceDetailType)
                {
                    case InvoiceDetail.InvoiceDetailType.Sale:
                    case InvoiceDetail.InvoiceDetailType.Return:
                        // Plain sales and returns affect inventory only once fulfilled. The
                        // quantity is negated, so a return with a negative quantity adds stock
                        // back.
                        if (IsInFulfilledState())
                        {
                            impacts.Add(new InventoryImpact { ProductLocation = detail.location, Product = detail.product, QtyOnHand = detail.qty * -1 });
                        }
                        break;
                    case InvoiceDetail.InvoiceDetailType.ReserveAndSale:
                        // Items on an order are reserved at their selling location. Items not on
                        // an order are reserved at the detail's own reserve location.
                        ProductLocation reserveLocation = order == null ? detail.reserveLocation : detail.location;
                        // While reserved, stock leaves on-hand and enters reserved. Once
                        // fulfilled, the reservation is reversed again, so the net effect is an
                        // on-hand decrease only.
                        if (IsInFulfilledState() || IsInReserveState())
                        {
                            impacts.Add(new InventoryImpact { Product = detail.product, ProductLocation = detail.location, QtyOnHand = detail.qty * -1 });
                            impacts.Add(new InventoryImpact { Product = detail.product, ProductLocation = reserveLocation, QtyOnHandReserved = detail.qty });
                        }
                        if (IsInFulfilledState())
                        {
                            impacts.Add(new InventoryImpact { ProductLocation = reserveLocation, Product = detail.product, QtyOnHandReserved = detail.qty * -1 });
                        }
                        break;
                }
            }
            return impacts;
        }

        /// <summary>
        /// Formats the four totals with the current culture's number format.
        /// </summary>
        public string TotalsToString()
        {
            return string.Format("SubTotal={0} Tax={1} SecondaryTax={2} Total={3}", subTotal, tax, SecondaryTaxTotal, total);
        }

        public IEnumerable<ProposedInventoryRecord> GetProposedInventoryRecords()
        {
            InventoryLogCreator logCreator = new InventoryLogCreator();
            // Comparing the impact against the existing adjustments yields only the delta still to
            // be logged.
            return logCreator.GetProposedLogRecords(GetCurrentImpact(), inventoryAdjustments);
        }

        /// <summary>
        /// Each record is written as posted and added to inventoryAdjustments. A second call with
        /// no change in impact therefore finds nothing left to log.
        /// </summary>
        public void CreateProposedInventoryRecords()
        {
            foreach (ProposedInventoryRecord proposedRecord in GetProposedInventoryRecords())
            {
                ProductInventoryLog log = new ProductInventoryLog(Session)
                {
                    invoice = this,
                    adjustmentType = ProductInventoryLog.InventoryAdjustmentType.invoiceModification,
                    product = proposedRecord.Product,
                    productLocation = proposedRecord.ProductLocation,
                    qtyOnHand = proposedRecord.QtyOnHand,
                    qtyOnHandReserved = proposedRecord.QtyOnHandReserved,
                    qtyOnOrder = proposedRecord.QtyOnOrder,
                    qtyOnOrderReserved = proposedRecord.QtyOnOrderReserved,
                    posted = true,
                    createdTime = DateTime.Now
                };
                inventoryAdjustments.Add(log);
            }
        }

        public void CreateControlNumber()
        {
            // A control number needs a final number, a fulfilled state and no existing value. It
            // is only generated for the es-BO culture.
            if (!FinalNumberAssigned) return;
            if (!IsInFulfilledState()) return;
            if (!string.IsNullOrWhiteSpace(ControlNumber)) return;

            if (CultureInfo.CultureString == "es-BO")
            {
                try
                {
                    // An exception before ControlNumber is assigned leaves it blank, so the next
                    // save tries again.
                    var controlCodeData = ControlCodeGeneratorService.GetControlCodeDataForInvoice(this);
                    AuthorizationNumber = controlCodeData.AuthorizationNumber.ToString();
                    ControlNumber = controlCodeData.ControlCode;
                    QrCodeData = controlCodeData.QrCode;
                    ControlNumberLimitDate = controlCodeData.LimitDate;
                    ControlNumberNitEmisor = controlCodeData.NitNumber;
                    AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Control number set to " + ControlNumber);
                }
                catch (Exception ex)
                {
                    AddLogMessage(InvoiceLog.LogEntryType.letError, "Error when generating BO Control Number " + ex.Message);
                }
            }
        }
        #endregion

        #region Adding Details and Payments
        /// <summary>
        /// Throws when CanAddProductsToInvoice refuses. A missing location falls back to the
        /// invoice default for the product's vendor, and a missing commission user falls back to
        /// the logged-in user.
        /// </summary>
        public InvoiceDetail AddSale(Product product, ProductLocation location = null, Galtefen.JSMS.Business.Model.Admin.Security.User commissionUser = null, bool recalculateTotals = true)
        {
            if (!CanAddProductsToInvoice()) throw new InvalidOperationException("Can not add to this invoice");
            if (location == null)
            {
                location = DefaultLocationService.GetDefaultLocationFor(DefaultLocationType.Invoice, product.vendor, Session);
            }
            // The commission user is reloaded in this session by id, so the reference belongs to
            // the same XPO session as the ticket.
            if (commissionUser == null && AppSession.user != null)
            {
                commissionUser = Session.Query<Galtefen.JSMS.Business.Model.Admin.Security.User>().FirstOrDefault(u => u.id == AppSession.user.id);
            }
            // Kits always recalculate totals, whatever recalculateTotals says.
            if (product.productType == ProductType.Kit)
            {
                // A kit becomes a kit line plus one line per member.
                return AddProductKitAsSale(product, location, commissionUser, true);
            }
            return AddProductAsSale(product, location, commissionUser, recalculateTotals);
        }

        public InvoiceDetail AddPaymentFinanceFee(InvoicePayment payment)
        {
            // Each payment may have at most one fee line, and that payment's tender type must
            // define a fee product.
            if (details.Any(id => id.RefFeeInvoicePayment == payment)) throw new Exception("There is already a finance fee associated with this payment.");
            if (payment.TenderType == null) throw new Exception("Payment has null tendertype");
            if (payment.TenderType.FinanceFeeProduct == null) throw new Exception("Payment has no fee product.");

            // The fee is a Sale line tied to the payment through RefFeeInvoicePayment. That link
            // later makes the tax calculator treat its price as including tax.
            InvoiceDetail feeDetail = new InvoiceDetail(this)
            {
                RefFeeInvoicePayment = payment,
                Invoice = this,
                invoiceDetailType = InvoiceDetail.InvoiceDetailType.Sale,
                // Sold from the invoice's default location, as AddSale places a product line.
                location = DefaultLocationService.GetDefaultLocationFor(DefaultLocationType.Invoice, payment.TenderType.FinanceFeeProduct.vendor, Session)
            };
            feeDetail.SetFromPaymentAsFee(payment, true);
            return feeDetail;
        }

        /// <summary>
        /// Throws for a product that is not a kit. The kit line carries the kit price, and each
        /// member becomes its own line pointing back to it. This method sets no reserve location on
        /// any of these lines.
        /// </summary>
        public InvoiceDetail AddProductKitAsSale(Product product, ProductLocation location, Galtefen.JSMS.Business.Model.Admin.Security.User commissionUser = null, bool recalculateTotals = true)
        {
            if (product.productType != ProductType.Kit) throw new ArgumentException("Product is not a kit");

            // Member lines point to the kit line through refKitProductDetail, which blocks
            // removing them one by one.
            InvoiceDetail kitDetail = new InvoiceDetail(this) { location = location };
            kitDetail.SetFromProduct(product, recalculateTotals);
            kitDetail.SetAllCommissionToUser(commissionUser);
            foreach (ProductKitMember member in product.ProductKitMembers)
            {
                decimal levelPrice = member.linkedProduct.GetSalesPriceForLevel(this.PriceLevel);
                InvoiceDetail memberDetail = new InvoiceDetail(this)
                {
                    location = location,
                    refKitProductDetail = kitDetail,
                    discountType = InvoiceDetail.DiscountType.None
                };
                // A member whose level price differs from its kit price gets a fixed discount for
                // the difference. Example: a level price of 30 and a kit price of 25 give a
                // discount of 5.
                if (levelPrice != member.price)
                {
                    memberDetail.discountType = InvoiceDetail.DiscountType.Fixed;
                    memberDetail.discountAmount = levelPrice - member.price;
                }
                // The discount is set before SetFromProduct, so the member line is built with it.
                memberDetail.SetFromProduct(member.linkedProduct, recalculateTotals);
                memberDetail.SetAllCommissionToUser(commissionUser);
            }
            if (recalculateTotals)
            {
                CalculateTotals();
            }
            return kitDetail;
        }

        public InvoiceDetail CreateInvoiceDetailWithCurrentUser(Product p, ProductLocation location)
        {
            // Unlike AddSale, this does not check AppSession.user for null, and it never
            // recalculates totals.
            Galtefen.JSMS.Business.Model.Admin.Security.User currentUser = Session.Query<Galtefen.JSMS.Business.Model.Admin.Security.User>().FirstOrDefault(u => u.id == AppSession.user.id);
            return AddProductAsSale(p, location, currentUser, false);
        }

        /// <summary>
        /// Unlike AddSale, this does not check CanAddProductsToInvoice and does not expand kits.
        /// recalculateTotals is passed to the line's SetFromProduct, and this method does not call
        /// the ticket's CalculateTotals.
        /// </summary>
        public InvoiceDetail AddProductAsSale(Product p, ProductLocation location, Galtefen.JSMS.Business.Model.Admin.Security.User commissionUser = null, bool recalculateTotals = true)
        {
            InvoiceDetail detail = new InvoiceDetail(this);
            detail.location = location;
            detail.SetFromProduct(p, recalculateTotals);
            if (commissionUser != null)
            {
                detail.SetAllCommissionToUser(commissionUser);
            }
            // Items on an order are reserved at their selling location. Layaways and pre-selects
            // use the default layaway reserve location.
            if (order != null)
            {
                detail.reserveLocation = location;
            }
            else if (IsReserveAndSale())
            {
                detail.reserveLocation = DefaultLocationService.GetDefaultLocationFor(DefaultLocationType.ReservedForLayaway, p.vendor, Session);
            }
            return detail;
        }

        /// <summary>
        /// Example: a balance of -20 gives a pending credit of -20, and a balance of 80 gives a
        /// pending payment of 80. The payment is not posted, so the balance does not change yet.
        /// </summary>
        public InvoicePayment AddPayment()
        {
            InvoicePayment newPayment = new InvoicePayment(Session);
            // The new payment defaults to the full balance. A negative balance makes it a credit.
            newPayment.amount = balance;
            if (balance < 0)
            {
                newPayment.type = InvoicePayment.InvoicePaymentType.credit;
            }
            else
            {
                newPayment.type = InvoicePayment.InvoicePaymentType.payment;
            }
            newPayment.Invoice = this;
            newPayment.posted = false;
            // Each payment gets a new gid, which identifies it in replication.
            newPayment.gid = Guid.NewGuid();
            payments.Add(newPayment);
            return newPayment;
        }

        /// <summary>
        /// The type still follows the sign of the balance, not of the given amount. On a balance of
        /// 100, an amount of -10 stays a payment type.
        /// </summary>
        public InvoicePayment AddPayment(InvoicePayment.InvoicePaymentMethodType method, decimal amount)
        {
            InvoicePayment newPayment = AddPayment();
            newPayment.method = method;
            newPayment.amount = amount;
            return newPayment;
        }

        /// <summary>
        /// The copy is not added to this ticket's payments here. Example: a master of 40 gives a
        /// linked copy of -40.
        /// </summary>
        public InvoicePayment AddPaymentLayaway(InvoicePayment payment)
        {
            InvoicePayment linkedPayment = payment.CopyPayment(Session, payment);
            // The linked copy carries the negated amount, so the master and the copy cancel each
            // other out.
            linkedPayment.amount = payment.amount * -1;
            linkedPayment.LinkedPaymentMaster = payment;
            linkedPayment.LinkedPaymentRefType = StoreTransactionLinkedPaymentTypes.Layaway;
            return linkedPayment;
        }

        public InvoicePayment CreateVoucherPayment()
        {
            // A voucher is only created on a ticket with no payments at all, posted or pending.
            if (payments.Any()) throw new InvalidOperationException("Invoice already has payments");
            // A zero balance throws, so a voucher cannot be zero.
            if (balance == 0) throw new InvalidOperationException("Balance is 0");
            // The voucher is posted at once for the full balance, as a check-method payment.
            InvoicePayment voucherPayment = AddPayment(InvoicePayment.InvoicePaymentMethodType.check, balance);
            voucherPayment.Post();
            return voucherPayment;
        }

        /// <summary>
        /// Unlike the product paths, this builds the line from the Session and adds it to details
        /// itself.
        /// </summary>
        private InvoiceDetail CreateInvoiceDetail(InvoiceDetail.WidgetType widgetType, InvoiceDetail.InvoiceDetailType type)
        {
            InvoiceDetail detail = new InvoiceDetail(Session)
            {
                Invoice = this,
                widgetType = widgetType,
                invoiceDetailType = type
            };
            details.Add(detail);
            return detail;
        }

        /// <summary>
        /// The line is not taxable and totals are not recalculated here. Its StorePayment type
        /// later blocks unvoiding.
        /// </summary>
        public InvoiceDetail AddCustomerStoreCreditPayment(decimal amount)
        {
            InvoiceDetail detail = CreateInvoiceDetail(InvoiceDetail.WidgetType.StorePayment, InvoiceDetail.InvoiceDetailType.Sale);
            detail.total = amount;
            detail.qty = 1;
            detail.listPrice = amount;
            detail.price = amount;
            detail.cost = amount;
            detail.description = "Customer Credit Payment";
            detail.taxable = false;
            return detail;
        }

        public InvoiceDetail AddGiftCardCredit(GiftCardServices giftCardType, string serialNumber, decimal amount = 0.0m, bool autoCreate = false, bool recalculateTotals = true)
        {
            // The check runs before any gift card service is contacted.
            if (!CanAddGiftCardToInvoice()) throw new InvalidOperationException("A gift card can not be added to this invoice.  To sell a gift card create a seperate sale with just the giftcard.");

            IGiftCardService giftCardService = GiftCardServiceFactory.GetService(giftCardType);
            GiftCertificate giftCertificate = null;
            if (giftCardService.LinksToGiftCertificateModel())
            {
                // The type is compared by its enum name. Only Charm and CRUltra are handled by
                // name, and any other linked type adds the line with no certificate and no limit
                // checks.
                if (giftCardType.ToString() == "Charm")
                {
                    giftCertificate = giftCardService.GetGiftCardForActivation(Session, serialNumber);
                    if (giftCertificate == null) throw new InvalidOperationException("Gift Card not found");
                }
                else if (giftCardType.ToString() == "CRUltra")
                {
                    string piorpiSetting = SettingsCoordinator.system[SettingKeys.skSystemMallInterfaceVtolApiPiorpi];
                    PiorpiData piorpiData = new PiorpiData();
                    decimal piorpiLimit = piorpiData.getPiorpi(piorpiSetting);
                    // The single amount is checked against the limit first. Then the sum of this
                    // amount and every existing detail carrying a gift certificate number is
                    // checked.
                    if (piorpiLimit < amount)
                    {
                        throw new InvalidOperationException("El monto del certificado supera los l�mites de Piorpi");
                    }
                    if (details.Count > 0)
                    {
                        decimal certificatesTotal = amount;
                        foreach (InvoiceDetail d in details)
                        {
                            if (!string.IsNullOrEmpty(d.GiftCertificateNumber))
                            {
                                certificatesTotal += d.price;
                            }
                        }
                        // Example: with a limit of 1000, existing certificate lines priced 600 and
                        // a new amount of 500 total 1100, so this throws.
                        if (piorpiLimit < certificatesTotal)
                        {
                            throw new InvalidOperationException("El monto de la suma de los certificados supera los l�mites de Piorpi");
                        }
                    }
                    // The returned certificate is not kept, so giftCertificate stays null for this
                    // type.
                    giftCardService.GetGiftCardForActivation(Session, serialNumber);
                    // The number is left-padded to eight digits and prefixed, so "123" is stored
                    // as "CR00000123".
                    serialNumber = "CR" + serialNumber.PadLeft(8, '0');
                }
            }

            InvoiceDetail giftCardDetail = CreateInvoiceDetail(InvoiceDetail.WidgetType.GiftCertificate, InvoiceDetail.InvoiceDetailType.Sale);
            giftCardDetail.giftCertificate = giftCertificate;
            giftCardDetail.qty = 1;
            giftCardDetail.listPrice = amount;
            giftCardDetail.cost = amount;
            giftCardDetail.price = amount;
            giftCardDetail.total = amount;
            // The description shows the serial number first and the numeric type in brackets.
            giftCardDetail.description = string.Format("Gift Card: {1} (Type {0})", (int)giftCardType, serialNumber);
            giftCardDetail.taxable = false;
            giftCardDetail.GiftCertificateTypeId = giftCardType;
            giftCardDetail.GiftCertificateNumber = serialNumber;
            // When gift-card-only tickets are enabled, the ticket becomes a GiftCardPurchase and
            // its class is cleared. CanChangeClass then blocks reassigning a class.
            if (SettingsCoordinator.system.getSettingAsBool("system.invoice.giftcardtransactiontypeenabled", false))
            {
                // Clearing the class here is why CanChangeClass refuses GiftCardPurchase tickets.
                invoiceType = InvoiceType.GiftCardPurchase;
                Class = null;
            }
            if (recalculateTotals)
            {
                CalculateTotals();
            }
            return giftCardDetail;
        }
        #endregion

        #region IOrder Implementation
        /// <summary>
        /// These IOrder members are explicit, so they are reached only through the interface.
        /// </summary>
        int IOrder.OrderId
        {
            get { return id; }
        }

        string IOrder.OrderNumber
        {
            get { return invoiceNumber; }
        }

        IEnumerable<IOrderDetail> IOrder.Details
        {
            get { return details; }
        }

        string IOrder.CustomerName
        {
            get
            {
                // The billing name is preferred, then the customer's full name, then null.
                if (_billingAddress != null)
                {
                    if (string.IsNullOrWhiteSpace(_billingAddress.name) == false)
                    {
                        return _billingAddress.name;
                    }
                }
                if (customer != null)
                {
                    return customer.fullName;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The billing street is used when it is filled. Otherwise the customer's primary address
        /// is used, or null when there is none.
        /// </summary>
        string IOrder.CustomerStreetAddress
        {
            get
            {
                if (_billingAddress != null)
                {
                    if (string.IsNullOrWhiteSpace(_billingAddress.address1) == false)
                    {
                        return _billingAddress.address1;
                    }
                }
                if (customer != null)
                {
                    if (customer.primaryAddress != null)
                    {
                        return customer.primaryAddress.address1;
                    }
                    else
                    {
                        return null;
                    }
                }
                return null;
            }
        }

        string IOrder.CustomerZipCode
        {
            get
            {
                if (_billingAddress != null)
                {
                    // The zip code is taken from the billing address only when address1 is filled,
                    // and the same condition also guards the street address.
                    if (string.IsNullOrWhiteSpace(_billingAddress.address1) == false)
                    {
                        return _billingAddress.zipCode;
                    }
                }
                if (customer != null)
                {
                    if (customer.primaryAddress != null)
                    {
                        return customer.primaryAddress.zipCode;
                    }
                    else
                    {
                        return null;
                    }
                }
                return null;
            }
        }

        decimal IOrder.OrderTotal
        {
            get { return total; }
        }

        decimal IOrder.TaxTotal
        {
            get { return tax; }
        }

        #endregion

        /// <summary>
        /// Collects errors rather than throwing, and ValidateCanCompleteLayaway and
        /// ValidateCanCompletePreselect merge them. The culture here comes from the current thread,
        /// not from CultureInfo.
        /// </summary>
        public ValidationErrors ValidateForPosting(bool includePaymentCheck = false)
        {
            ValidationErrors errors = new ValidationErrors();
            // Product-type lines need a location unless their product is a service. This includes
            // lines whose product is null.
            if (details.Where(d=>d.widgetType == InvoiceDetail.WidgetType.Product).Where(d=>d.product?.productType != ProductType.Service).Any(d => d.location == null))
            {
                errors.Add("", Properties.Resources.Invoice_ValidateForPosting_Some_line_items_are_missing_location_);
            }
            if (details.Where(d => d.product != null).Any(d => d.product.productType == ProductType.ConfigurableParent))
            {
                errors.Add("", Properties.Resources.Invoice_ValidateForPosting_Invoice_contains_products_with_options_not_selected__i_e__no_size_);
            }

            if (Thread.CurrentThread.CurrentCulture.Name == "es-DO" && _invoiceType == InvoiceType.Sale)
            {
                if (Class == null)
                    errors.Add("", Properties.Resources.Invoice_ValidateForPosting_Necessita_selecionar_clase_de_factura);
                else
                {
                    // An es-DO Sale ticket whose class Code is 01 needs a customer with a company
                    // name and a ClientId. Example: a ClientId of 10 characters fails the length
                    // check.
                    if (Class.Code == "01")
                    {
                        if (customer == null)
                        {
                            errors.Add("", Properties.Resources.Invoice_ValidateForPosting_Necessita_selecionar_el_cliente);
                        }
                        else
                        {
                            if (string.IsNullOrWhiteSpace(customer.company))
                                errors.Add("", Properties.Resources.Invoice_ValidateForPosting_Necessita_entrar_Razon_Social_cuando_estan_usando_Credito_Fiscal);

                            if (string.IsNullOrWhiteSpace(customer.ClientId))
                                errors.Add("", Properties.Resources.Invoice_ValidateForPosting_Necessita_entrar_Cedula_RNC);
                            else
                            {
                                // The identifier must be exactly 11 or 9 characters.
                                if (customer.ClientId.Length != 11 && customer.ClientId.Length != 9)
                                {
                                    errors.Add("", Properties.Resources.Invoice_ValidateForPosting_Cedla_RNC_debe_ser_11_o_9_caracteres);
                                }
                            }
                        }

                    }
                }

            }

            // A return of a line whose original class requires a specific class must use that
            // class on this ticket.
            foreach (var mustHaveSpecificClassDetail in details.Where(d=>d.widgetType == InvoiceDetail.WidgetType.Product && d.refInvoiceDetail?.Invoice?.Class?.ReturnsMustUseClass != null))
            {
                var mustHaveSpecificClass = mustHaveSpecificClassDetail.refInvoiceDetail?.Invoice?.Class?.ReturnsMustUseClass;
                if (mustHaveSpecificClass != null)
                {
                    // A ticket without a class is compared as -1.
                    if ((Class?.id ?? -1) != mustHaveSpecificClass.id)
                    {
                        errors.Add("", string.Format(Properties.Resources.Invoice_ValidateForPosting_Compra_de__0__requiere_que_esta_nota_de_credito_es__1_, mustHaveSpecificClassDetail.product.styleNumber, mustHaveSpecificClass.Name));
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// Void does not call CanVoid. Each line and payment is voided, and the comments are
        /// overwritten twice, ending with the void reason.
        /// </summary>
        public void Void(string voidComments)
        {
            // The previous state is recorded before the state changes. Unvoid restores it.
            previousState = state;
            state = InvoiceState.Voided;
            // The previous and new state names are logged before the details and payments are
            // voided. The comments are then replaced with the void reason.
            comments = "Setting new state and previous state, previous state: " + previousStateAsString + " New State: " + stateAsString;
            AddLogMessage(InvoiceLog.LogEntryType.letInfo, string.Format("Voiding {0}",comments));

            // The flag is set before the lines and payments are voided.
            IsVoided = true;
            foreach (InvoiceDetail d in details)
            {
                d.Void();
            }
            foreach (InvoicePayment p in payments)
            {
                p.Void();
            }
            comments = "Voided: " + voidComments;
            AddLogMessage(InvoiceLog.LogEntryType.letInfo, string.Format("Voided: {0}", voidComments));
        }

        /// <summary>
        /// Throws unless CanCancel passes. Only the stored money fields are zeroed here, and lines
        /// and payments are left as they are.
        /// </summary>
        public void Cancel(string cancelComments)
        {
            if (CanCancel() == false) throw new InvalidOperationException(Properties.Resources.Invoice_Cancel_This_invoice_can_t_be_cancelled_);

            state = InvoiceState.Cancelled;
            comments = "Cancelled: " + cancelComments;
            // Assigning to balance has no effect, because balance is computed from the totals.
            total = 0.00M;
            subTotal = 0.00M;
            tax = 0.00M;
            shippingAmount = 0.00M;
            balance = 0.00M;
        }

        /// <summary>
        /// Orders every payment, posted or not, by postedDate and returns the latest, or null when
        /// there are none.
        /// </summary>
        public InvoicePayment GetLastPayment()
        {
            return payments.OrderByDescending(p => p.postedDate).FirstOrDefault();
        }

        /// <summary>
        /// A failed CanSetReadyForPickup throws an InvalidOperationException with no message.
        /// </summary>
        public void SetReadyToPickup()
        {
            if (CanSetReadyForPickup() == false) throw new InvalidOperationException();
            state = InvoiceState.ReadyForPickup;
            AddLogMessage(InvoiceLog.LogEntryType.letInfo, Properties.Resources.Invoice_SetReadyToPickup_Set_as_Ready_For_Pickup);
        }

        /// <summary>
        /// ValidateCanConvertToLayaway is a separate check and is not run here. Each line is
        /// converted through its own ConvertToLayaway.
        /// </summary>
        public void ConvertToLayaway()
        {
            if (invoiceType != InvoiceType.Sale) throw new InvalidOperationException(Properties.Resources.Invoice_ConvertToLayaway_Only_a_sale_can_be_converted_to_a_layaway);
            // Any return line blocks converting the ticket to a layaway.
            if (details.Any(d => d.invoiceDetailType != InvoiceDetail.InvoiceDetailType.Sale)) throw new InvalidOperationException(Properties.Resources.Invoice_ConvertToLayaway_Only_a_regular_invoice_can_be_converted_to_a_layaway__this_invoice_has_returns_);
            invoiceType = InvoiceType.Layaway;
            state = InvoiceState.InProgress;
            foreach (InvoiceDetail d in details)
            {
                d.ConvertToLayaway();
            }
        }

        public ValidationErrors ValidatePaymentAmount(decimal amountToValidate)
        {
            ValidationErrors errors = new ValidationErrors();
            // On a credit balance, a payment must be a credit no larger than the balance.
            // Otherwise a payment cannot exceed the balance, and a credit cannot exceed the posted
            // payments.
            if(getBalance() < 0)//credit balance
            {
                // Example: on a balance of -50, -60 fails and -30 passes. On a balance of 100 with
                // 40 posted, -50 and 120 both fail.
                if (amountToValidate > 0) errors.Add("ia", Properties.Resources.Invoice_ValidatePaymentAmount_Payment_Amount_Must_Be_a_Credit);
                if (amountToValidate < getBalance()) errors.Add("ia", Properties.Resources.Invoice_ValidatePaymentAmount_Credit_Amount_can_not_be_more_than_invoice_balance);
            }
            else
            {
                if (amountToValidate < 0 && Math.Abs(amountToValidate) > getPaymentTotal()) errors.Add("ia", Properties.Resources.Invoice_ValidatePaymentAmount_Credit_amount_is_more_than_total_of_payments_);
                if (amountToValidate > getBalance()) errors.Add("ia", Properties.Resources.Invoice_ValidatePaymentAmount_Amount_can_not_be_more_than_invoice_balance);
            }           
            return errors;
        }

        #region layaway
        /// <summary>
        /// Collects errors instead of throwing, under codes NDF, AF and IV: a line without a
        /// location, no default layaway reserve location, a fulfilled ticket or a voided one.
        /// </summary>
        public ValidationErrors ValidateCanConvertToLayaway()
        {
            ValidationErrors errors = new ValidationErrors();
            foreach (InvoiceDetail d in details)
            {
                if (d.location == null)
                {
                    errors.Add("NDF",string.Format(Properties.Resources.Invoice_ValidateCanConvertToLayaway_Selling_location_is_not_set_for_product___0_,d.product.styleNumber));
                }
            }

            // Converting to a layaway needs a default reserve location for layaways.
            if (!Session.Query<ProductLocationDefault>().Any(df => df.type == DefaultLocationType.ReservedForLayaway))
            {
                errors.Add("NDF",Properties.Resources.Invoice_ValidateCanConvertToLayaway_Default_location_for_layaway_reserve_is_not_set_);
            }
            if (state == InvoiceState.Fulfilled)
            {
                errors.Add("AF",Properties.Resources.Invoice_ValidateCanConvertToLayaway_Invoice_is_already_fulfilled);
            }
            if (state == InvoiceState.Voided)
            {
                errors.Add("IV",Properties.Resources.Invoice_ValidateCanConvertToLayaway_Invoice_is_voided);
            }

            return errors;
        }

        /// <summary>
        /// Needs a layaway type and a zero balance, plus every posting rule.
        /// </summary>
        public ValidationErrors ValidateCanCompleteLayaway()
        {
            ValidationErrors errors = new ValidationErrors();
            if (invoiceType != InvoiceType.Layaway)
            {
                errors.Add("LAY", "This is not a layaway");
            }
            if (balance != 0)
            {
                errors.Add("BAL","Balance must be 0");
            }
            // Completing a layaway also runs the full posting validation.
            errors.AddRange(ValidateForPosting(true));
            return errors;
        }

        public void CompleteLayaway()
        {
            ValidationErrors errors = ValidateCanCompleteLayaway();
            if (errors.Count > 0)
            {
                throw new ValidationFailedException(errors);
            }
            // This throws while validation errors remain. Otherwise it records one posted
            // fulfillment covering every detail.
            InvoiceFulfillment newFulfillment = CreateFulfillment();
            newFulfillment.comments = "Layaway Completed and Picked Up";
            newFulfillment.posted = true;
            invoiceFulfillments.Add(newFulfillment);
        }

        /// <summary>
        /// Only validates. Unlike CompleteLayaway, it adds no fulfillment.
        /// </summary>
        public void CompletePreselect()
        {
            ValidationErrors errors = ValidateCanCompletePreselect();
            if (errors.Count > 0)
            {
                throw new ValidationFailedException(errors);
            }
        }

        public ValidationErrors ValidateCanCompletePreselect()
        {
            ValidationErrors errors = new ValidationErrors();
            if (invoiceType != InvoiceType.PreSelect)
            {
                errors.Add("LAY", "This is not a preselect");
            }
            if (balance != 0)
            {
                errors.Add("BAL", "Balance must be 0");
            }
            errors.AddRange(ValidateForPosting(true));
            return errors;
        }

        /// <summary>
        /// The new fulfillment gets one detail per current line but is not added to
        /// invoiceFulfillments here. SetAsShipped and CompleteLayaway add it.
        /// </summary>
        public InvoiceFulfillment CreateFulfillment()
        {
            InvoiceFulfillment newFulfillment = new InvoiceFulfillment(Session);

            foreach (InvoiceDetail d in details)
            {
                newFulfillment.CreateDetail(d);
            }
            return newFulfillment;
        }
        #endregion
        /// <summary>
        /// Every line uses the default invoice location, and CanAddProductsToInvoice is not
        /// checked. Totals are recalculated once, after all lines.
        /// </summary>
        public void AddItemsToInvoice(System.Collections.Generic.List<Store.OrderItemToInvoice> items)
        {
            var defaultLocation = getInvoiceDefaultLocation();
            foreach (var item in items)
            {
                if (item.QtyToInvoice > 0)
                {
                    // Positive quantities become sales and negative quantities become returns. A
                    // zero quantity is skipped.
                    var detail = AddProductAsSale(item.Product, defaultLocation, null, false);
                    detail.qty = item.QtyToInvoice;
                }
                else if (item.QtyToInvoice < 0)
                {
                    var detail = AddProductAsSale(item.Product, defaultLocation,null,false);
                    detail.qty = item.QtyToInvoice;
                    // The line type is switched to Return after creation, so any reserve location
                    // set by AddProductAsSale stays on it.
                    detail.invoiceDetailType = InvoiceDetail.InvoiceDetailType.Return;
                }
            }
            CalculateTotals();
        }

        public bool HasProductAndCanAddQtyForSale(Product p)
        {
            return GetDetailThatCanAddQtyForSale(p) != null;
        }

        /// <summary>
        /// Returns the first Product line for that product id that is a Sale or ReserveAndSale line
        /// and not a kit member, or null.
        /// </summary>
        public InvoiceDetail GetDetailThatCanAddQtyForSale(Product p)
        {
            return details.Where(id => id.widgetType == InvoiceDetail.WidgetType.Product)
                .Where(id => id.product.id == p.id)
                 .Where(id => id.invoiceDetailType == InvoiceDetail.InvoiceDetailType.ReserveAndSale || id.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Sale)
                .Where(id => id.refKitProductDetail == null).FirstOrDefault();
        }

        public ProductLocation getInvoiceDefaultLocation()
        {
            // Takes the first default row of Invoice type, so only one such row is effectively
            // used.
            var defLoc = Session.Query<ProductLocationDefault>().FirstOrDefault(pld => pld.type == DefaultLocationType.Invoice);
            if (defLoc != null)
            {
                return defLoc.location;
            }
            else
            {
                

                // Throws when no default invoice location exists, before any detail is added.
                throw new Exception(Properties.Resources.Invoice_getInvoiceDefaultLocation_There_is_no_Default_Location_Set_for_Invoice__please_Set_Default_Location_and_then_continue_);

            }
        }

        public void SetBillingAddress(Address address)
        {
            if (address != null)
            {
                // A fresh copy is made each time, so editing the customer's address later does not
                // change the ticket.
                this.billingAddress = new InvoiceBillingAddress(Session) { invoice = this };
                this.billingAddress.CopyFrom(address);
            }
            else
            {
                this.billingAddress = null;
            }
        }

        public void SetShippingAddress(Address address)
        {
            if (address != null)
            {
                this.shippingAddress = new InvoiceShippingAddress(Session) { invoice = this };
                this.shippingAddress.CopyFrom(address);
            }
            else
            {
                this.shippingAddress = null;
            }
        }

        /// <summary>
        /// The setter changes the first fulfillment's timestamp. It ignores a null value and a
        /// ticket without fulfillments.
        /// </summary>
        [NonPersistent()]
        public DateTime? shipDateTime
        {
            get
            {
                // This returns the timestamp of the first fulfillment by id, or null when there is
                // none.
                return invoiceFulfillments.OrderBy(f => f.id).Select(f=>f.timeStamp).FirstOrDefault();
            }
            set
            {
                InvoiceFulfillment firstFulfillment = invoiceFulfillments.OrderBy(f => f.id).FirstOrDefault();
                if (firstFulfillment != null && value.HasValue)
                {
                    firstFulfillment.timeStamp = value.Value;
                }
            }
        }

        #region Numbers Assignment
        public bool NeedsNumberAssigment()
        {
            // A missing number always needs assigning. A temporary number needs replacing once a
            // final number is due.
            if (string.IsNullOrWhiteSpace(invoiceNumber)) return true;
            if (ShouldHaveFinalNumber() && !FinalNumberAssigned) return true;
            return false;
        }

        public bool ShouldHaveFinalNumber()
        {
            // For es-PE and es-CL, a fully paid InProgress ticket already needs its final number
            // before fulfillment.
            if (CultureInfo.CultureString == "es-PE" || CultureInfo.CultureString == "es-CL")
            {
                if (state == InvoiceState.InProgress && IsFullyPaid())
                {
                    return true;
                }
            }

            if (state == InvoiceState.Fulfilled)
            {
                return true;
            }

            return false;
        }

        #endregion
        public void UpdateFromCharmObject(Charm.Objects.Invoices.Invoice co)
        {
            // Fulfilled tickets are rejected. Other tickets are accepted without changes.
            if (IsInFulfilledState()) throw new InvalidOperationException("Invoice in fulfilled state can not be updated");
            
        }

        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return this.AsCharmObject();
        }

        #region Replication
        /// <summary>
        /// Rev reads _rev, which FetchOnly has XPO load from the rev column but not save.
        /// PersistentAlias lets queries filter on Rev.
        /// </summary>
        [PersistentAlias("_rev")]
        public string Rev
        {
            get
            {
                return _rev;
            }
        }

        [FetchOnly]
        [Persistent("rev")]
        private string _rev;


        /// <summary>
        /// Enums are cast by number to the DTO enums, child collections are ordered by id for a
        /// stable order, and dates go through AsRepV3DateTime. Related objects are sent as master
        /// ids.
        /// </summary>
        public StoreTransactionDto AsCharmObject()
        {
            var addresses = new List<StoreTransactionAddressDto>();
            // The billing address is added first, so it comes before the shipping address in the
            // list.
            if (billingAddress != null) addresses.Add(billingAddress.AsCharmObject());
            if (shippingAddress != null)
            {
                // The shipping address is added only when it is a different record from the
                // billing address. A missing billing address compares against id 0.
                if (shippingAddress.id != (billingAddress?.id ?? 0))
                {
                    addresses.Add(shippingAddress.AsCharmObject());
                }
            }

            return new StoreTransactionDto()
            {
                Gid = this.gid,
                Rev = Rev,
                Details = details.OrderBy(d => d.id).Select(thisDetail => thisDetail.AsCharmObject()).ToList(),
                Payments = payments.OrderBy(d => d.id).Select(thisPayment => thisPayment.AsCharmObject()).ToList(),
                Addresses = addresses,
                LogEntries = logEntries.OrderBy(d => d.id).Select(thisLogEntry => thisLogEntry.AsCharmObject()).ToList(),
                InvoiceType = (Galtefen.Charm.Objects.Invoices.Invoice.InvoiceType)_invoiceType,
                State = (Charm.Objects.Invoices.Invoice.InvoiceState)_state,
                PreviousState = (Charm.Objects.Invoices.Invoice.InvoiceState?)_previousState,
                Source = (Galtefen.Charm.Objects.Invoices.Invoice.InvoiceSource)_source,
                ParkedComments = _parkedComments,
                FulfilledDate = _fulfilledDate.AsRepV3DateTime(),
                ItemsHaveBeenReturned = ItemsHaveBeenReturned,
                HasShipped = _hasShipped,
                IsShipping = _isShipping,
                IsPickup = _isPickup,
                ImportErrorLock = _importerrorlock,
                TrackingNumber = _trackingNumber,
                InvoiceNumber = _invoiceNumber,
                ShippingAmount = _shippingAmount,
                TaxableSubTotal = _taxableSubTotal,
                SecondaryTaxTotal = _secondaryTaxTotal,
                InvoiceReferenceNumber = _invoiceReferenceNumber,
                FinalNumberAssigned = _finalNumberAssigned,
                TempNumber = _tempNumber,
                SentToExternalSystem = _sentToExternalSystem,
                SentToExternalSystemDate = _sentToExternalSystemDate.AsRepV3DateTime(),
                ExternalSystemStatus = _externalSystemStatus,
                ExternalSystemStatusDate = _externalSystemStatusDate.AsRepV3DateTime(),
                ProcessedByExternalSystem = _processedByExternalSystem,
                ProcessedByExternalSystemDate = _processedByExternalSystemDate.AsRepV3DateTime(),
                ReferenceCurrency = _referenceCurrency,
                ReferenceCurrencyRate = _referenceCurrencyRate,

                ReceiptPrinted = _receiptPrinted,
                InvoiceLookupCode = _invoiceLookupCode,
                IsVoided = _isVoided,
                Subtotal = _subtotal,
                Total = _total,
                Tax = _tax,
                Taxable = _taxable,
                TaxTableOverride = _taxTableOverride,
                CustomField1 = _customField1,
                CustomField2 = _customField2,
                CustomField3 = _customField3,

                FiscalDocumentGenerated = _fiscalDocumentGenerated,
                FiscalDocumentNumber = _fiscalDocumentNumber,
                FiscalDocumentGenerationDate = _fiscalDocumentGenerationDate.AsRepV3DateTime(),
                IsFiscalRequired = _isFiscalRequired,
                FiscalDocumentObjectId = _fiscalDocumentObjectId,
                FiscalDocumentNumberConcatenated = _fiscalDocumentNumberConcatenated,
                FiscalDocumentBarCodeData = _fiscalDocumentBarCodeData,
                ControlNumberNitEmisor = _controlNumberNitEmisor,
                ControlNumberLimitDate = _controlNumberLimitDate.AsRepV3DateTime(),

                IsReportedToMall = _isReportedToMall,

                ControlNumber = _controlNumber,
                AuthorizationNumber = _authorizationNumber,

                S2s = _s2s,
                S2sSource = _s2sSource,
                S2SRecvDateTime = _s2sRecvDateTime.AsRepV3DateTime(),
                S2SRev = _s2sRev,
                QrCodeData = _qrCodeData,

                RefOtherStoreInvoiceNumber = _refOtherStoreInvoiceNumber,
                IsOtherStoreReturn = _isOtherStoreReturn,
                ComplianceCheckResult = _complianceCheckResult,
                HasReferencingPayments = _hasReferencingPayments,
                ReferencingPaymentsNotAllowed = _referencingPaymentsNotAllowed,


                ModifiedTime = modifiedTime.AsRepV3DateTime(),
                CreatedTime = createdTime.AsRepV3DateTime(),
                Comments = comments,
                ModifiedByMasterId = modifiedBy?.id,
                CreatedByMasterId = createdBy?.id,

                CustomerMasterId = customer?.id,
                InvoiceReceiptImageMasterId = receiptImage?.id,
                MasterId = id,
                OrderMasterId = order?.id,
                PriceLevelMasterId = PriceLevel?.id,
                ShippingCarrierMasterId = shippingCarrier?.id,
                ShippingMethodMasterId = shippingMethod?.id,
                SoldByMasterId = soldBy?.id,
                TaxTableMasterId = taxTable?.id,
                TransactionClassMasterId = Class?.id,

                TransactionNumberBase = InvoiceNumberBase,
                TransactionNumberPrefix = InvoiceNumberPrefix,
                TransactionNumberSuffix = InvoiceNumberSuffix,
                ReferencedCustomerGid = _customer?.Gid,
            TaxCalculationMethod = TaxCalculationMethod,


            };
        }
        #endregion Replication
        #region Invoice Number Assignment
        public static string GetInvoiceLookupCodeIxmezoFormat(string storeIdNumber, DateTime fulfilledDate, int invoiceId)
        {
            var dateString = fulfilledDate.ToString("MMddyy");
            // Uses the "hh" format, so the four-digit timestamp is on a 12-hour clock. 13:05 and
            // 01:05 both give "0105".
            var timestamp = fulfilledDate.ToString("hhmm");

            // Zero-pads the id to at least six digits and keeps the first six, so ids over 999999
            // lose their trailing digits. Example: id 42 gives "000042", and id 1234567 gives
            // "123456".
            var invoicepart = invoiceId.ToString("D6").Substring(0, 6);
            ulong randomValue;
            // A new RNGCryptoServiceProvider is created and disposed for each code.
            using (var rng = new RNGCryptoServiceProvider())
            {
                var randomBytes = new byte[8];
                rng.GetBytes(randomBytes);
                // The remainder is taken mod 99, so the two-digit suffix runs from 00 to 98 and is
                // never 99.
                randomValue = BitConverter.ToUInt64(randomBytes, 0) % 99;
            }
            var random = randomValue.ToString("D2");
            
            // The result is storeId-MMddyy-invoice6-hhmm plus two random digits. Example: store
            // "0123456789", 3 Feb 2024 at 14:07, id 42 and random 5 give
            // "0123456789-020324-000042-020705".
            return storeIdNumber + "-" + dateString + "-" + invoicepart + "-" + timestamp + random;
        }

        /// <summary>
        /// This layout mixes eleven random digits with the seven-digit id.
        /// GenerateInvoiceLookupCodeIfNeeded uses the other layout instead.
        /// </summary>
        public static string GetInvoiceLookupCodeGaltefenFormat(string storeIdNumber, DateTime fulfilledDate, int invoiceId)
        {
            ulong randomValue;
            using (var rng = new RNGCryptoServiceProvider())
            {
                var randomBytes = new byte[8];
                rng.GetBytes(randomBytes);
                // The modulus is 99999999999, so the value fits in 11 digits after zero-padding
                // with "D11".
                randomValue = BitConverter.ToUInt64(randomBytes, 0) % 99999999999;
            }
            var random = randomValue.ToString("D11");
            var ticketpart = random.Substring(0, 6);
            // This keeps all seven digits only for ids below 10,000,000. A longer id would shift
            // digits between the two parts built from it below.
            var invoicepart = invoiceId.ToString("D7");

            // The first six random digits form the ticket part. The last five random digits are
            // joined with the first digit of the seven-digit id. The remaining six id digits close
            // the code. Example: random "00000123456" and id 42 give "000001-234560-000042".
            var randominvoicepart = random.Substring(6, 5) + invoicepart.Substring(0, 1);
            return storeIdNumber + "-" + ticketpart + "-" + randominvoicepart + "-" + invoicepart.Substring(1, 6);
        }

        public bool GenerateInvoiceLookupCodeIfNeeded(string storeIdNumber)
        {
            // Only a store id of exactly ten characters produces a code. A null store id also
            // returns false here.
            if (storeIdNumber?.Length != 10) return false;
            // The code embeds fulfilledDate, so a ticket gets one only after it counts as
            // fulfilled.
            if (!IsInFulfilledState())
            {
                return false;
            }

            // A code that already exists is never replaced, so the lookup code stays stable once
            // it is set.
            if (string.IsNullOrEmpty(InvoiceLookupCode))
            {
                // Uses the database id, so an unsaved ticket with id 0 gets 000000 as its ticket
                // part.
                InvoiceLookupCode = GetInvoiceLookupCodeIxmezoFormat(storeIdNumber,fulfilledDate,id);
                return true;
            }
            return false;
        }
        #endregion

        #region compliance
        /// <summary>
        /// True for any result other than NotChecked and NoComplianceEventsTriggered.
        /// </summary>
        public bool HasComplianceItems()
        {
            return ComplianceCheckResult != ComplianceCheckResult.NotChecked && ComplianceCheckResult != ComplianceCheckResult.NoComplianceEventsTriggered;
        }
        #endregion


        /// <summary>
        /// Does nothing when CanUnvoid is false. Otherwise it restores the state, unvoids lines and
        /// payments, recalculates totals and logs the change.
        /// </summary>
        public void Unvoid()
        {
            if (CanUnvoid())
            {
                // Voided is never the previous state here, since Void sets it from the current
                // state. A null falls back to Open.
                state = previousState ?? Invoice.InvoiceState.Open;
                IsVoided = false;
                foreach (InvoiceDetail d in details)
                {
                    d.Unvoid();
                }
                foreach (InvoicePayment p in payments) 
                {
                    // Each payment is logged before the gift certificate check, so a payment that
                    // blocks unvoiding still leaves a log entry.
                    AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"Unvoided Invoice Payment: {"InvoicePaymentID: " + p.id + ", InvoiceId: " + id}");
                    if (p.method != null)
                    {
                        if (p.method == InvoicePayment.InvoicePaymentMethodType.giftCertificate)
                        {
                            // The gift certificate check throws after earlier payments may already
                            // have been unvoided in this loop.
                            throw new Exception("Cannot unvoid a gift certificate payment.");
                        }
                    }
                    p.Unvoid();
                }

                // Totals are recalculated only after every line and payment is restored, so posted
                // payments count again in the balance.
                CalculateTotals();

                comments = "Unvoided previously voided invoice: Admin Logging Function";
                AddLogMessage(InvoiceLog.LogEntryType.letInfo, string.Format("Unvoided: {0}", comments));
            }
        }

        public string GetMissingRequiredCustomFieldName()
        {
            // Only the first field that is visible, required and empty is reported, checked in the
            // order 1, 2, 3.
            if (SettingsCoordinator.system.getSettingAsBool("system.invoice.customField1Visible", false) && SettingsCoordinator.system.getSettingAsBool("system.invoice.customField1Required", false) && string.IsNullOrEmpty(CustomField1))
            {
                return SettingsCoordinator.system["system.invoice.customField1Name"];
            }

            if (SettingsCoordinator.system.getSettingAsBool("system.invoice.customField2Visible", false) && SettingsCoordinator.system.getSettingAsBool("system.invoice.customField2Required", false) && string.IsNullOrEmpty(CustomField2))
            {
                return SettingsCoordinator.system["system.invoice.customField2Name"];
            }
            if (SettingsCoordinator.system.getSettingAsBool("system.invoice.customField3Visible", false) && SettingsCoordinator.system.getSettingAsBool("system.invoice.customField3Required", false) && string.IsNullOrEmpty(CustomField3))
            {
                return SettingsCoordinator.system["system.invoice.customField3Name"];
            }

            return null;

        }
    }
}
