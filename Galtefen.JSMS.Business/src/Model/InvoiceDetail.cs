/*
 * Persistent invoice line item stored through XPO. It holds one line's price, discount, tax,
 * quantity and stock location, and links the line to its product, a gift certificate, the payment
 * that produced a fee, the line it returns and the kit line it belongs to. Callers fill a line
 * with SetFromProduct or SetFromPaymentAsFee, then CalculateTotal derives discount, price and
 * total from those values. validate and ValidateForSaving check the result, and Post,
 * PostGiftCertificate and Void apply store-credit and gift-card side effects. After loading, any
 * property change stamps the parent invoice as modified, and AsCharmObject flattens the line into
 * a DTO for replication.
 */
using DevExpress.Xpo;
using DevExpress.Utils.Extensions;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using System;
using System.Linq;
using NLog;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Dto.Transactions;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.Common;
using static Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.Module;
using Galtefen.JSMS.Business.Services.Localization;
using Ninject;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Maps to the InvoiceDetail table. Links to other records are kept as object references and
    /// exported as ids by AsCharmObject.
    /// </summary>
    [Persistent("InvoiceDetail")]
    public class InvoiceDetail : BaseRBO, IOrderDetail, IRepV3EntityReplicatedToSlave
    {
        /// <summary>
        /// Backing field for GiftCardService. It stays null until first read, or until a caller
        /// assigns a service directly.
        /// </summary>
        IGiftCardService _giftCardService;
        public IGiftCardService GiftCardService
        {
            // Resolved lazily from the factory using GiftCertificateTypeId and then cached.
            // Changing GiftCertificateTypeId after the first read does not replace the cached
            // service.
            get => _giftCardService ?? (_giftCardService = ServiceLocator.Resolve<IGiftCardServiceFactory>().GetService(GiftCertificateTypeId));
            set { _giftCardService = value; }
        }



        /// <summary>
        /// Expression-bodied, so every read builds a new table that maps each DiscountType number
        /// to its display label.
        /// </summary>
        public static ReadonlyLookupTable discountTypeReadonlyTable => new ReadonlyLookupTable()
        {
            {(int)DiscountType.None, "None"},
            {(int)DiscountType.Percent, "Percent"},
            {(int)DiscountType.Fixed, "Fixed"},
            {(int)DiscountType.BackoutTax, "Backout Tax"},
        };

        protected override void OnDeleted()
        {
            // when the detail is persisted its set to the collection on the main model
            // but if is removed / transient then its no firing modifyDate
            // hack to set it here
            Invoice?.SetModified();

            base.OnDeleted();
        }

        /// <summary>
        /// Marks the parent invoice modified on every save of this line; the reason is given in the
        /// comments inside.
        /// </summary>
        protected override void OnSaving()
        {
            // HACK FIX: during gift cert sales, they didnt get attached at first and sequent calls to save would throw error.  This is a patch for now
            // basiclaly every time InvoiceDetails saves, the transactions modifyDate gets updated
            //  this is also done in invoice.onSaving(), but this is only called if something in the Invoice is changed
            //   since we have InvoicePayments/InvoiceDetails etc i think thats failing silently.
            // hacking in here because this has to be called ANYWAY in the transactionservice.

            // update - not entirely sure this is still the case
            // looks like we had to set this in InvoiceDetail.onsaving because it was "failing silently" as stated above
            // however, fixing the xpo issue should remove the need for this call here.  
            // xpo issue appears to be in regards to timestamp updations being modified on a xpcollection instead of an unitofwork
            Invoice?.SetModified();
            base.OnSaving();
        }

        int _QtyBackOrdered;
        public int QtyBackOrdered
        {
            get { return _QtyBackOrdered; }
            set { SetPropertyValue(nameof(QtyBackOrdered), ref _QtyBackOrdered, value); }
        }

        /// <summary>
        /// Both tax flags start true. SetFromProduct and SetFromPaymentAsFee overwrite them from
        /// the product's own Taxable and Taxable2 flags.
        /// </summary>
        bool _taxable = true;
        public bool taxable
        {
            get { return _taxable; }
            set { SetPropertyValue(nameof(taxable), ref _taxable, value); }
        }

        private bool _taxable2 = true;

        public bool Taxable2
        {
            get => _taxable2;
            set => SetPropertyValue(nameof(Taxable2), ref _taxable2, value);
        }

        ReturnType _returnType;
        [Persistent("returnTypeId")]
        public ReturnType returnType
        {
            get { return _returnType; }
            set { SetPropertyValue(nameof(returnType), ref _returnType, value); }
        }

        /// <summary>
        /// Aliases share their numbers with the main members, so a switch on Product also matches
        /// InventoryItem, and so on. StorePayment is 50 and GiftCertificate is 100. AsCharmObject
        /// casts these numbers straight into the DTO's widget enum, so they must stay aligned with
        /// it.
        /// </summary>
        public enum WidgetType
        {
            Product = 1,
            StorePayment = 0x32,
            GiftCertificate = 0x64,
            CustomLineItem = 110,

            // The same widgets under the names the sale screen and its grid use.
            InventoryItem = Product,
            credit_card_special = StorePayment,
            gift_certificates = GiftCertificate,
            Handmade = CustomLineItem,
            Custom = CustomLineItem,
            CUSTOM = CustomLineItem
        }

        /// <summary>
        /// These numbers are also cast directly into the DTO's detail type in AsCharmObject. Only
        /// Sale lines can be discounted (canDiscount), and only Return lines get negative prices in
        /// CalculateTotal.
        /// </summary>
        public enum InvoiceDetailType
        {
            Sale = 10,
            Return = 20,
            ReserveAndSale = 30,

            // The same types under the names the sale screen and its grid use: a custom line is
            // sold, a returned line takes a return reason, a reserved line is held in a location.
            BUNDLE = Sale,
            merchandise = Return,
            not_merchandise = ReserveAndSale,

            // The line detail view's restocking fee line: a type of its own, which the view keeps
            // to a quantity of -100 to 0.
            restockingfee = 40
        }

        public enum DiscountType
        {
            None = 0,
            Percent = 1,
            Fixed = 2,
            BackoutTax = 3
        }

        /// <summary>
        /// Converts a stored integer to DiscountType, e.g. 2 becomes Fixed. An undefined value such
        /// as 7 is passed to ValidationFailedException.throwSingle with code EC; None is returned
        /// only if that call comes back.
        /// </summary>
        public static DiscountType toDiscountType(int i)
        {
            if (Enum.IsDefined(typeof(DiscountType), i)) return (DiscountType) i;
            ValidationFailedException.throwSingle("EC", $"Invalid Discount Type: {i}");
            return DiscountType.None;
        }

        WidgetType _widgetType;
        public WidgetType widgetType
        {
            get { return _widgetType; }
            set { SetPropertyValue(nameof(widgetType), ref _widgetType, value); }
        }

        string _description;
        [Size(400)]
        public string description
        {
            get { return _description; }
            set { SetPropertyValue(nameof(description), ref _description, value); }
        }

        /// <summary>
        /// List price is the pre-discount unit price. CalculateTotal derives price from it by
        /// subtracting discountAmount, and ValidateProduct rejects a discountAmount above it.
        /// </summary>
        decimal _listPrice;
        public decimal listPrice
        {
            get { return _listPrice; }
            set { SetPropertyValue(nameof(listPrice), ref _listPrice, value); }
        }

        /// <summary>
        /// Unit price after discount. CalculateTotal makes it negative on Return lines and
        /// multiplies it by the absolute quantity to get total.
        /// </summary>
        decimal _price;
        public decimal price
        {
            get { return _price; }
            set { SetPropertyValue(nameof(price), ref _price, value); }
        }

        decimal _cost;
        public decimal cost
        {
            get { return _cost; }
            set { SetPropertyValue(nameof(cost), ref _cost, value); }
        }

        decimal _taxAmount;
        public decimal taxAmount
        {
            get { return _taxAmount; }
            set { SetPropertyValue(nameof(taxAmount), ref _taxAmount, value); }
        }
        decimal _secondaryTaxAmount;
        public decimal SecondaryTaxAmount
        {
            get => _secondaryTaxAmount;
            set => SetPropertyValue(nameof(SecondaryTaxAmount), ref _secondaryTaxAmount, value);
        }

        int _qty;
        public int qty
        {
            get { return _qty; }
            // Besides storing the value, a user-side change pushes the same quantity down to kit
            // member lines. This is skipped while XPO loads or saves, so persisted member
            // quantities are not rewritten.
            set
            {
                SetPropertyValue(nameof(qty), ref _qty, value);
                if (!IsLoading && !IsSaving)
                {
                    UpdateChildQuantities();
                }
            }
        }

        decimal? _suggestedRetail;
        public decimal? SuggestedRetail
        {
            get { return _suggestedRetail; }
            set { SetPropertyValue(nameof(SuggestedRetail), ref _suggestedRetail, value); }
        }

        ProductLocation _reserveLocation;
        [Persistent("productReserveLocationId")]
        public ProductLocation reserveLocation
        {
            get { return _reserveLocation; }
            set { SetPropertyValue(nameof(reserveLocation), ref _reserveLocation, value); }
        }

        ProductLocation _location;
        [Persistent("productLocationId")]
        public ProductLocation location
        {
            get { return _location; }
            set { SetPropertyValue(nameof(location), ref _location, value); }
        }

        decimal _discountAmount;
        public decimal discountAmount
        {
            get { return _discountAmount; }
            set { SetPropertyValue(nameof(discountAmount), ref _discountAmount, value); }
        }

        decimal _discountPercent;
        public decimal discountPercent
        {
            get { return _discountPercent; }
            set { SetPropertyValue(nameof(discountPercent), ref _discountPercent, value); }
        }

        DiscountType _discountType;
        public DiscountType discountType
        {
            get { return _discountType; }
            set { SetPropertyValue(nameof(discountType), ref _discountType, value); }
        }

        InvoiceDetailType _invoiceInvoiceDetailType;
        [Persistent("detailType")]
        public InvoiceDetailType invoiceDetailType
        {
            get { return _invoiceInvoiceDetailType; }
            set { SetPropertyValue(nameof(invoiceDetailType), ref _invoiceInvoiceDetailType, value); }
        }

        /// <summary>
        /// Child end of the DetailKits association. It points a kit member line at the kit line it
        /// belongs to; CanEditPrice and CanEditQty refuse edits on lines where it is set.
        /// </summary>
        InvoiceDetail _refKitProductDetail;
        [Persistent("refKitProductDetailId")]
        [Association("DetailKits")]
        public InvoiceDetail refKitProductDetail
        {
            get { return _refKitProductDetail; }
            set { SetPropertyValue(nameof(refKitProductDetail), ref _refKitProductDetail, value); }
        }

        /// <summary>
        /// Member lines of a kit line. Being aggregated, they are deleted with the kit line, and
        /// UpdateChildQuantities copies the kit's qty onto each of them.
        /// </summary>
        [Association("DetailKits")]
        [Aggregated]
        public XPCollection<InvoiceDetail> kitMembers => GetCollection<InvoiceDetail>(nameof(kitMembers));

        /// <summary>
        /// Defaults a new line to a Product widget with quantity 1. Product is still null here, so
        /// the qty setter's kit cascade does nothing.
        /// </summary>
        public InvoiceDetail(Session session) : base(session)
        {
            _widgetType = WidgetType.Product;
            qty = 1;

            ServiceLocator.Inject(this);
        }

        /// <summary>
        /// Attaches the line to the invoice and shares its session. A reserve-and-sale invoice
        /// starts its lines as ReserveAndSale; any other invoice starts them as Sale.
        /// </summary>
        public InvoiceDetail(Invoice invoice) : this(invoice.Session)
        {
            Invoice = invoice;

            invoiceDetailType = invoice.IsReserveAndSale()
                ? InvoiceDetailType.ReserveAndSale
                : InvoiceDetailType.Sale;
        }

        /// <summary>
        /// Line total. It is written by CalculateTotal and must have at most two decimals to pass
        /// validate.
        /// </summary>
        decimal _total;
        public decimal total
        {
            get { return _total; }
            set { SetPropertyValue(nameof(total), ref _total, value); }
        }

        CustomerCreditLog _creditLog;
        [Persistent("customerCreditLogId")]
        public CustomerCreditLog creditLog
        {
            get { return _creditLog; }
            set { SetPropertyValue(nameof(creditLog), ref _creditLog, value); }
        }

        /// <summary>
        /// Picks which gift card service the GiftCardService getter resolves; it is also exported
        /// as an int in the DTO.
        /// </summary>
        GiftCardServices _giftCertificateTypeId;
        public GiftCardServices GiftCertificateTypeId
        {
            get => _giftCertificateTypeId;
            set => SetPropertyValue(nameof(GiftCertificateTypeId), ref _giftCertificateTypeId, value);
        }

        bool _giftCertificateCreditApplied;
        public bool GiftCertificateCreditApplied
        {
            get => _giftCertificateCreditApplied;
            set => SetPropertyValue(nameof(GiftCertificateCreditApplied), ref _giftCertificateCreditApplied, value);
        }

        string _giftCertificateCreditApprovalCode;
        public string GiftCertificateCreditApprovalCode
        {
            get => _giftCertificateCreditApprovalCode;
            set => SetPropertyValue(nameof(GiftCertificateCreditApprovalCode), ref _giftCertificateCreditApprovalCode, value);
        }

        string _giftCertificateCreditApprovalMessage;
        public string GiftCertificateCreditApprovalMessage
        {
            get => _giftCertificateCreditApprovalMessage;
            set => SetPropertyValue(nameof(GiftCertificateCreditApprovalMessage), ref _giftCertificateCreditApprovalMessage, value);
        }

        string _giftCertificateCreditApprovalTransactionCode;
        public string GiftCertificateCreditApprovalTransactionCode
        {
            get => _giftCertificateCreditApprovalTransactionCode;
            set => SetPropertyValue(nameof(GiftCertificateCreditApprovalTransactionCode), ref _giftCertificateCreditApprovalTransactionCode, value);
        }

        string _giftCertificateCreditApprovalRemainingBalance;
        public string GiftCertificateCreditApprovalRemainingBalance
        {
            get => _giftCertificateCreditApprovalRemainingBalance;
            set => SetPropertyValue(nameof(GiftCertificateCreditApprovalRemainingBalance), ref _giftCertificateCreditApprovalRemainingBalance, value);
        }

        Product _product;

        [Persistent("productId")]
        public Product product
        {
            get { return _product; }
            set { SetPropertyValue(nameof(product), ref _product, value); }
        }

        ProductSerialNumber _prdSerialNumber;
        [Persistent("prdSerialNumber")]
        public ProductSerialNumber productSerialNumber
        {
            get { return _prdSerialNumber; }
            set { SetPropertyValue(nameof(productSerialNumber), ref _prdSerialNumber, value); }
        }

        Invoice _invoice;
        [Persistent("invoiceId")]
        [Association("InvoiceDetails")]
        public Invoice Invoice
        {
            get { return _invoice; }
            set { SetPropertyValue(nameof(Invoice), ref _invoice, value); }
        }

        /// <summary>
        /// Set only by SetFromPaymentAsFee. Its presence is what IsPaymentFee tests, and it marks
        /// this line as a fee generated by that payment.
        /// </summary>
        InvoicePayment _refFeeInvoicePayment;
        [Persistent("refFeeInvoicePaymentId")]
        public InvoicePayment RefFeeInvoicePayment
        {
            get { return _refFeeInvoicePayment; }
            set { SetPropertyValue(nameof(RefFeeInvoicePayment), ref _refFeeInvoicePayment, value); }
        }

        /// <summary>
        /// Only Product and CustomLineItem widgets count as taxable; store payments and gift
        /// certificates do not. Aliases such as Handmade resolve to CustomLineItem.
        /// </summary>
        public bool IsTaxableWidgetType()
        {
            return widgetType == WidgetType.Product || widgetType == WidgetType.CustomLineItem;
        }

        /// <summary>
        /// Source line of a return. CalculateTotal copies the source's pricing from it, and
        /// validate rejects it when its product differs from this line's product.
        /// </summary>
        InvoiceDetail _refInvoiceDetail;
        [Persistent("refInvoiceDetailId")]
        [Association("InvoiceDetailInvoiceDetail", typeof(InvoiceDetail))]
        public InvoiceDetail refInvoiceDetail
        {
            get { return _refInvoiceDetail; }
            set { SetPropertyValue(nameof(refInvoiceDetail), ref _refInvoiceDetail, value); }
        }

        /// <summary>
        /// Inverse of refInvoiceDetail: the lines, such as returns, that point at this one.
        /// </summary>
        [Association("InvoiceDetailInvoiceDetail", typeof(InvoiceDetail))]
        public XPCollection<InvoiceDetail> refencedBy => GetCollection<InvoiceDetail>(nameof(refencedBy));

        [Association("InvoiceDetailInvoiceDetailCommission")]
        [Aggregated]
        [Delayed]
        public XPCollection<InvoiceDetailCommission> commission => GetCollection<InvoiceDetailCommission>(nameof(commission));

        // thin on relation, but doing it this way because promotion will be created after our invoices are created at mailorder, in theory
        [Association("InvoiceDetailPromotion")]
        [Aggregated]
        public XPCollection<InvoiceDetailPromotion> Promotions => GetCollection<InvoiceDetailPromotion>(nameof(Promotions));

        [Association("InvoiceDetailFulfillmentDetail")]
        [Aggregated]
        public XPCollection<InvoiceFulfillmentDetail> fulfillmentDetails => GetCollection<InvoiceFulfillmentDetail>(nameof(fulfillmentDetails));

        string _giftCertificateNumber;
        public string GiftCertificateNumber
        {
            get => _giftCertificateNumber;
            set => SetPropertyValue(nameof(GiftCertificateNumber), ref _giftCertificateNumber, value);
        }

        GiftCertificate _giftCertificate;
        [Persistent("giftCertificateId")]
        public GiftCertificate giftCertificate
        {
            get { return _giftCertificate; }
            set { SetPropertyValue(nameof(giftCertificate), ref _giftCertificate, value); }
        }

        decimal? _unitSecondaryTaxAdjustment;
        public decimal? UnitSecondaryTaxAdjustment
        {
            get { return _unitSecondaryTaxAdjustment; }
            set { SetPropertyValue(nameof(UnitSecondaryTaxAdjustment), ref _unitSecondaryTaxAdjustment, value); }
        }

           decimal? _unitTaxAdjustment;
        public decimal? UnitTaxAdjustment
        {
            get { return _unitTaxAdjustment; }
            set { SetPropertyValue(nameof(UnitTaxAdjustment), ref _unitTaxAdjustment, value); }
        }

        /// <summary>
        /// CalculateTotal calls RoundCurrency on this for Percent discounts, so it must be set
        /// before totals are calculated on such a line.
        /// </summary>
        [Inject]
        [NonPersistent]
        public ILocalizationHelper LocalizationHelper { get; set; }

        private static Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Text shown for the discount. Percent gives the amount and the percentage, e.g. amount 5
        /// and percent 0.25 as "$5.00(25.00%)" under a US culture. Fixed gives only the amount, and
        /// None or BackoutTax give an empty string.
        /// </summary>
        public string discountDescription
        {
            get
            {
                switch (_discountType)
                {
                    case DiscountType.Percent:
                        return string.Format("{0:c2}({1:p2})", _discountAmount, _discountPercent);
                    case DiscountType.Fixed:
                        return string.Format("{0:c2}", _discountAmount);
                    default:
                        return "";
                }
            }
        }

        [NonPersistent]
        public System.Drawing.Image productImage
        {
            get
            {
                if (_product == null) return null;
                if (_product.productImages == null) return null;
                if (_product.productImages.Count > 0)
                {
                    // Prefers the first image typed as the Main size; without one it falls back to
                    // the product's first image, which the Count check guarantees exists.
                    var image = _product.productImages.Cast<ProductImage>().FirstOrDefault(i => i.type != null && i.type.id == (int)Product.ImageSize.Main) ?? _product.productImages.Cast<ProductImage>().First();
                    
                    return image.image;
                }
                else return null;
            }
            set { }
        }

        [NonPersistent]
        public int widgetTypeAsInt
        {
            // Maps GiftCertificate to 100 and every other widget, including store payments and
            // custom lines, to 1.
            get {
                switch (widgetType)
                {
                    case WidgetType.Product:
                        return 1;
                    case WidgetType.GiftCertificate:
                        return 100;
                    default:
                        return 1;
                }
                
            }
        }

        /// <summary>
        /// for modified date updating
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            // The base call runs first. Changes made while loading from the database are then
            // ignored, so only real edits stamp the parent invoice's modifiedTime with local time.
            base.OnChanged(propertyName, oldValue, newValue);

            if (IsLoading) return;

            if (Invoice != null) Invoice.modifiedTime = DateTime.Now;
        }

        /// <summary>
        /// Only item kits cascade. Each member line receives this line's qty, and that member's own
        /// setter then repeats the step for any kits nested under it.
        /// </summary>
        public void UpdateChildQuantities()
        {
            if (product != null)
            {
                if (product.productType == ProductType.ItemKit)
                {
                    kitMembers.ForEach(km => km.qty = qty);
                }
            }
        }

        /// <summary>
        /// Total quantity ordered for this product across the linked order's details, e.g. two
        /// order details of 3 and 2 give 5. It is 0 when there is no invoice or no order.
        /// </summary>
        public int OrderedQty
        {
            get
            {
                if (Invoice != null)
                {
                    if (Invoice.order != null)
                    {
                        return this.Invoice.order.Details.Where(d => d.Product == product).Sum(d => d.QtyOrdered);
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Retrieve the promotion by code.  this is illegal on the client b/c the structure of the InvoiceDetailPromotion column gets changed to satisfy our needs.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public InvoiceDetailPromotion PromoFor(string code)
        {
            // A null code is rejected outright. Matching uses string equality, so it is
            // case-sensitive, and the first matching promotion or null is returned.
            if (code == null) throw new Exception("code is null");
            return Promotions.FirstOrDefault(p => p.Code == code);
        }


        /// <summary>
        /// Error key used by validate when a Product line has no product, so callers can find that
        /// specific error.
        /// </summary>
        public const int ValidationMustHaveProduct = 1;

        /// <summary>
        /// Rebuilds this line's error list from scratch, so errors from earlier runs do not linger.
        /// It returns true when nothing was added.
        /// </summary>
        public override bool validate()
        {
            clearErrors();

            // validate existence of a few things.
            if (widgetType == WidgetType.Product)
            {
                if (_product == null)
                {
                    errors.Add(ValidationMustHaveProduct, "Product is Required", "product");
                }

                // Only Sale lines are checked, e.g. qty 2 at price 15 needs a total of 30.
                // CalculateTotal uses the absolute qty, which agrees with this check whenever a
                // Sale's qty is positive.
                if (this.total != (qty * this.price) && invoiceDetailType == InvoiceDetailType.Sale)
                {
                    errors.Add("VF", "Total does not = qty * price");
                }

                // A missing product also yields null here, which is not Equipment, so such a line
                // additionally needs a location.
                if (_product?.productType != ProductType.Equipment)
                {
                    if (_location == null) errors.Add("VFF", "Product Location is required.");
                }

                if (_refInvoiceDetail != null && _refInvoiceDetail.product != null && product != null)
                {
                    if (_refInvoiceDetail.product.id != product.id)
                    {
                        errors.Add("VF", "Referenced Invoice Detail has different product");
                    }
                }
            }

            // Any amount with more than two decimals fails, e.g. 3.125 is rejected and 3.12
            // passes. This and the total check below apply to every widget type.
            if (discountAmount != Math.Round(discountAmount, 2))
            {
                errors.Add("DA", $"Discount amount of {discountAmount} is invalid.");
            }

            if (total != Math.Round(total, 2))
            {
                errors.Add("TA", $"Total amount of {total} is invalid.");
            }

            return (hasErrors == false); // return true if there are NO errors
        }

        public bool IsPaymentFee()
        {
            return (RefFeeInvoicePayment != null);
        }

        /// <summary>
        /// Turns this line into the fee line for a payment. The sign of the fee picks both the
        /// quantity and the type: FeeAmount -3 gives qty -1, price -3 and a Return, while 3 or 0
        /// gives qty 1 and a Sale. The tender type must supply a finance fee product, because its
        /// title and tax flags are read.
        /// </summary>
        public void SetFromPaymentAsFee(InvoicePayment invoicePayment, bool recalculateTotals = true)
        {
            RefFeeInvoicePayment = invoicePayment;
            product = invoicePayment.TenderType.FinanceFeeProduct;
            qty = (invoicePayment.FeeAmount < 0m) ? -1 : 1;
            listPrice = invoicePayment.FeeAmount;
            price = invoicePayment.FeeAmount;
            description = product.title;
            taxable = product.Taxable;
            Taxable2 = product.Taxable2;
            widgetType = WidgetType.Product;
            if (price < 0)
            {
                invoiceDetailType = InvoiceDetailType.Return;
            }
            else
            {
                invoiceDetailType = InvoiceDetailType.Sale;
            }

            // CalculateTotal passes false here, so the invoice-wide recalculation is started only
            // by outside callers.
            if (recalculateTotals) Invoice.CalculateTotals();
        }

        /// <summary>
        /// Copies pricing from the product at the invoice's price level. An item kit line carries a
        /// zero price with the whole sales price as a Fixed discount, so CalculateTotal gives it
        /// price 0. Equipment keeps whatever price it already had.
        /// </summary>
        public void SetFromProduct(Product newProduct, bool recalculateTotals = true)
        {
            product = newProduct;
            var salesPrice = product.GetSalesPriceForLevel(Invoice.PriceLevel);
            // look at the product type and do stuff?
            switch (product.productType)
            {
                case ProductType.ItemKit:
                    price = 0m;
                    cost = 0m;
                    taxAmount = 0m;
                    discountType = DiscountType.Fixed;
                    discountAmount = salesPrice;
                    listPrice = salesPrice;
                    break;

                case ProductType.Equipment:
                    break;

                default:
                    listPrice = salesPrice;
                    // A return keeps a price already entered but forces it negative. For example,
                    // price 0 at a sales price of 9.99 becomes -9.99, and price 5 becomes -5.
                    if (invoiceDetailType == InvoiceDetailType.Return)
                    {
                        if (price == 0) price = salesPrice;
                        price = Math.Abs(price) * -1;
                    }
                    else
                    {
                        price = salesPrice;
                    }

                    cost = product.cost;
                    break;
            }

            description = product.title;
            taxable = product.Taxable;
            Taxable2 = product.Taxable2;
            widgetType = WidgetType.Product;

            if (recalculateTotals) Invoice.CalculateTotals();
        }

        /// <summary>
        /// Looks up the return reason by id in this session. An unknown id yields null and clears
        /// returnType.
        /// </summary>
        public void SetFromReturnType(int returnReason)
        {
            var type = Session.Query<ReturnType>().FirstOrDefault(x => x.id == returnReason);
            returnType = type;
        }

        public void ClearPromotions()
        {
            // Iterates a copy because removing from the collection while enumerating it would
            // invalidate the enumeration. Each promotion is also deleted, not just detached.
            foreach (var p in Promotions.ToArray())
            {
                Promotions.Remove(p);
                p.Delete();
            }
        }

        public void AddPromotion(string code, int sequence, decimal amount)
        {
            // The promotion is created in this line's session so that it is saved together with
            // the line.
            Promotions.Add(new InvoiceDetailPromotion(Session)
            {
                Code = code,
                DiscountAmount = amount,
                Sequence = sequence
            });
        }

        /// <summary>
        /// Derives discountAmount, price and total from the current field values. Unless the
        /// invoice is fulfilled or web-sourced, Product lines are first re-read from their unposted
        /// fee payment or their non-variable-priced product, so product price changes flow in. Both
        /// refresh calls pass false so the invoice-wide recalculation is not started from here.
        /// </summary>
        public void CalculateTotal()
        {
            // call this before we "Calculate Sales", so this updates quantities if someone changes the product.  
            if (Invoice.state != Invoice.InvoiceState.Fulfilled && Invoice.source != Invoice.InvoiceSource.Web)
            {
                switch (widgetType)
                {
                    case WidgetType.Product:
                        if (IsPaymentFee())
                        {
                            // hard for us to know where the product comes from
                            if (!RefFeeInvoicePayment.posted)
                                SetFromPaymentAsFee(RefFeeInvoicePayment, false);
                        }
                        else if (product != null && !product.VariablePricing)
                            SetFromProduct(product, false);
                        
                        break;

                    default:
                        break;
                }
            }

            if (invoiceDetailType != InvoiceDetailType.Return)
            {
                switch (discountType)
                {
                    case DiscountType.Percent:
                        // A 100% discount uses listPrice exactly rather than a rounded product.
                        // Otherwise, e.g. listPrice 20 at 0.25 gives RoundCurrency(5.00) = 5.
                        discountAmount = discountPercent == 1 ? listPrice : LocalizationHelper.RoundCurrency(listPrice * discountPercent);
                        break;
                    case DiscountType.Fixed:
                    case DiscountType.BackoutTax:
                        break;
                    default:
                        discountAmount = 0m;
                        break;
                }

                // With no linked order, or no price yet, price becomes listPrice minus the
                // discount, e.g. 20 - 5 = 15. An order-backed line keeps its nonzero price.
                if (Invoice.order == null || price == 0)
                    price = listPrice - discountAmount;
            }
            else
            {
                if (Invoice.source != Invoice.InvoiceSource.Web)
                {
                    // A return with a source line mirrors its discount fields and negates its
                    // price, e.g. source price 15 gives -15. A manual return instead takes its own
                    // absolute price as listPrice with no discount, e.g. -12 gives listPrice 12.
                    if (refInvoiceDetail != null)
                    {
                        price = refInvoiceDetail.price * -1;
                        listPrice = refInvoiceDetail.listPrice;
                        discountAmount = refInvoiceDetail.discountAmount;
                        discountPercent = refInvoiceDetail.discountPercent;
                        discountType = refInvoiceDetail.discountType;
                    }
                    else
                    {
                        listPrice = Math.Abs(price);
                        discountType = DiscountType.Fixed;
                        discountAmount = 0;
                    }

                    if (price > 0)
                    {
                        price *= -1;
                    }
                }
            }

            // Absolute qty times the signed price, e.g. qty -2 at -15 gives -30 and qty 2 at 15
            // gives 30. The sign therefore comes from the price alone.
            total = (Math.Abs(qty) * price);
        }

        /// <summary>
        /// A return that has no source line to copy pricing from.
        /// </summary>
        public bool isManualReturn()
        {
            if (invoiceDetailType == InvoiceDetailType.Return && refInvoiceDetail == null) return true;
            return false;
        }

        public bool canDiscount()
        {
            return invoiceDetailType == InvoiceDetailType.Sale;
        }


        /// <summary>
        /// Replaces every existing commission split with a single entry giving the user 100%
        /// (percentage 1). That satisfies ValidateProduct's rule that splits sum to exactly 1.0.
        /// Existing entries are read from a copy so removal does not disturb the loop.
        /// </summary>
        public void SetAllCommissionToUser(User user)
        {
            foreach (var c in commission.ToArray())
            {
                c.Delete();
                commission.Remove(c);
            }

            commission.Add(new InvoiceDetailCommission(Session) { commissionUser = user, percentage = 1m });
        }




        /// <summary>
        /// Only store-payment lines have a posting effect: the invoice's customer receives the
        /// credit. Invoice.customer must be set here, unlike in Void.
        /// </summary>
        public void Post()
        {
            switch (widgetType)
            {
                case WidgetType.StorePayment:
                    Invoice.customer.PostCreditFrom(this);
                    break;
                case WidgetType.Product:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Gift certificate posting is separate from Post and goes through the lazily resolved
        /// GiftCardService. Other widget types do nothing.
        /// </summary>
        public void PostGiftCertificate()
        {
            if (widgetType == WidgetType.GiftCertificate)
            {
                GiftCardService.PostFrom(this);
            }
        }

        /// <summary>
        /// Reverses the side effect for store payments (via the customer, if any) and for gift
        /// certificates (via the linked certificate, if any). Product lines have nothing to
        /// reverse.
        /// </summary>
        public void Void()
        {
            switch (widgetType)
            {
                case WidgetType.StorePayment:
                    Invoice.customer?.VoidFrom(this);
                    break;

                case WidgetType.Product:
                    break;

                case WidgetType.GiftCertificate:
                    _giftCertificate?.VoidFrom(this);
                    break;

                default:
                    break;
            }
        }

        public void Unvoid()
        {
            switch (widgetType)
            {
                case WidgetType.StorePayment:
                    break;

                case WidgetType.Product:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Price can be edited only while the invoice accepts products, and only for standard or
        /// equipment products. The line must not be a kit member, and must not be a return tied to
        /// a source line.
        /// </summary>
        public bool CanEditPrice()
        {
            if (!Invoice.CanAddProductsToInvoice())
            {
                return false;
            }

            if (product == null) return false;

            // cant edit if... its actually a kit member
            if (product?.productType != ProductType.StandardProduct && product?.productType != ProductType.Equipment)
                return false;

            // can't edit if part of a kit.
            if (refKitProductDetail != null)
                return false;

            // cant edit... if returnType and its tied to a source transaction for a return
            if (invoiceDetailType == InvoiceDetailType.Return && refInvoiceDetail != null) return false;

            return true;
        }
        
        /// <summary>
        /// Same rules as CanEditPrice, except that only standard products qualify, so equipment
        /// quantities are fixed.
        /// </summary>
        public bool CanEditQty()
        {
            if (!Invoice.CanAddProductsToInvoice())
            {
                return false;
            }
            
            if (product == null) return false;

            if (product?.productType != ProductType.StandardProduct) return false;

            // can't edit if part of a kit.
            if (refKitProductDetail != null)
                return false;

            // cant edit... if returnType and its tied to a source transaction for a return
            if (invoiceDetailType == InvoiceDetailType.Return && refInvoiceDetail != null) return false;

            return true;
        }

        /// <summary>
        /// Only variable-priced products allow the list price to be edited; a line with no product
        /// returns false.
        /// </summary>
        public bool CanEditListPrice()
        {
            return product?.VariablePricing ?? false;
        }

        /// <summary>
        /// Before fulfillment anyone may change the location; afterwards only callers passing the
        /// access flag may.
        /// </summary>
        public bool CanChangeLocation(bool userHasAccessToChangeLocationAfterFulfilled = false)
        {
            return !Invoice.IsInFulfilledState() || userHasAccessToChangeLocationAfterFulfilled;
        }

        #region lifecycle functions
        // a good portion of these deal with functions that need to be run independent of invoice's save for whatever reason.  

        #region Reserve and Pickup
        /// <summary>
        /// This sets up everything to ensure that pass-in detail 
        /// will be able to handle a cancelation accurately.
        /// this involves finding the default location for layaway and setting it in the reserveLocation property
        /// </summary>
        /// <returns></returns>
        public ValidationErrors ValidateCanConvertToLayaway()
        {
            // The lookup uses the product's vendor, so the line must have a product.
            var ve = new ValidationErrors();
            if (Invoice.DefaultLocationService.GetDefaultLocationFor(DefaultLocationType.ReservedForLayaway, product.vendor, Invoice.Session) == null) ve.Add("LOC", "Default Location for layaway not found");
            return ve;
        }

        /// <summary>
        /// Validation runs before any field changes, so a failure leaves the line untouched. The
        /// same default location is then looked up again and stored as reserveLocation.
        /// </summary>
        internal void ConvertToLayaway()
        {
            var ve = ValidateCanConvertToLayaway();
            if (ve.Count > 0) throw new ValidationFailedException(ve);
            invoiceDetailType = InvoiceDetailType.ReserveAndSale;
            reserveLocation = Invoice.DefaultLocationService.GetDefaultLocationFor(DefaultLocationType.ReservedForLayaway, product.vendor, Invoice.Session);
        }

        /// <summary>
        /// The product is read only for Product widgets, where it must be non-null; only standard
        /// products count toward inventory.
        /// </summary>
        internal bool ImpactsInventory()
        {
            if (widgetType == WidgetType.Product && product.productType == ProductType.StandardProduct)
            {
                return true;
            }
            return false;
        }
        #endregion


        /// <summary>
        /// This method is called to validate THIS invoiceDetail BEFORE we save the Invoice.
        /// If there are errors on this invoiceDetail, it should prevent invoice from saving.
        /// </summary>
        public ValidationErrors ValidateForSaving()
        {
            // Dispatches on widget type. Custom line items have no case of their own and fall
            // through to the default, which adds error 999.
            var ve = new ValidationErrors();

            switch (widgetType)
            {
                case WidgetType.Product:
                    return ValidateProduct(ve);

                case WidgetType.GiftCertificate:
                    return ValidateGiftCertificate(ve);

                case WidgetType.StorePayment:
                    return ValidateStoreCredit(ve);

                default:
                    ve.Add(999, "Something Happened That Shouldn't Have", "validate()InvoiceDetailManager");
                    return ve;
            }
        }

        private ValidationErrors ValidateStoreCredit(ValidationErrors ve)
        {
            return ve;
        }

        private ValidationErrors ValidateDiscounts(ValidationErrors ve)
        {
            return ve;
        }

        private ValidationErrors ValidateGiftCertificate(ValidationErrors ve)
        {
            // A gift certificate sale cannot carry a negative amount.
            if (price < 0)
            {
                ve.Add(100, "Gift Certificate Amount cannot be a negative Amount.", "giftcertificate");
            }

            return ve;
        }

        private ValidationErrors ValidateProduct(ValidationErrors ve)
        {
            // Negative discount and total checks are skipped when the system setting permits
            // negative discounts (the default is false), for returns, and for backout-tax
            // discounts.
            if (!Invoice.SettingsCoordinator.system.getSettingAsBool("system.invoice.allownegativediscounts", false))
            {
                if (invoiceDetailType != InvoiceDetailType.Return && 
                    discountType != DiscountType.BackoutTax)
                {
                    if (discountAmount < 0)
                    {
                        ve.Add(20, "Discount Amount cannot be less than zero.", "discount");
                    }

                    if (total < 0)
                    {
                        ve.Add(21, "Line Item Detail amount cannot be less than zero.", "discount");
                    }
                }
            }

            // This check applies whatever the setting, e.g. a discount of 25 on a list price of 20
            // fails.
            if(discountAmount > listPrice)
            {
                ve.Add(1, "Discount can not be greater than item list price", "discount");
            }

            if (commission.Count > 0)
            {
                // sales commission breakdown to 100%
                if (commission.Sum(e => e.percentage) != 1.0m)
                {
                    ve.Add(4, "Commission breakdown percentages must add up to 100%", "");
                }
            }


            // unsuredness about the following validations.  not sure they still need to be here.

            // return transactions must have <= 0 qty and total
            if (invoiceDetailType == InvoiceDetailType.Return)
            {
                if (qty > 0)
                {
                    ve.Add(6, "This is a return, but the quantity is > 0 ? ", "qty");
                }

                if (price > 0)
                {
                    ve.Add(7, "This is a return, but the price is > 0 ? ", "price");
                }

                if (total > 0)
                {
                    ve.Add(8, "This is a return, but the total is > 0 ? ", "total");
                }
            }

            // sale transactions must have >= 0 qty and total
            if (invoiceDetailType == InvoiceDetailType.Sale)
            {
                if (qty < 0)
                {
                    ve.Add(9, "This is a return, but the quantity is > 0 ? ", "qty");
                }

                if (price < 0)
                {
                    ve.Add(9, "This is a return, but the quantity is > 0 ? ", "price");
                }

                if (total < 0)
                {
                    ve.Add(9, "This is a return, but the quantity is > 0 ? ", "total");
                }
            }


            return ve;
        }

        #endregion

        /// <summary>
        /// Flattens the line into the replication DTO. Enums are cast by their numeric values, and
        /// references are exported as ids, with null for any link that is unset. Commission and
        /// promotion entries are ordered by id so the output order is stable.
        /// </summary>
        public StoreTransactionDetailDto AsCharmObject()
        {
            return new StoreTransactionDetailDto
            {
                Gid = gid,
                QtyBackOrdered = _QtyBackOrdered,
                Taxable = _taxable,
                Taxable2 = _taxable2,
                WidgetType = (Galtefen.Charm.Objects.Invoices.InvoiceDetail.InvoiceDetailWidgetType)_widgetType,
                ListPrice = _listPrice,
                Price = _price,
                Cost = _cost,
                TaxAmount = _taxAmount,
                SecondaryTaxAmount = _secondaryTaxAmount,
                Qty = _qty,
                SuggestedRetail = _suggestedRetail,
                DiscountAmount = _discountAmount,
                DiscountPercent = _discountPercent,
                DiscountType = (Galtefen.Charm.Objects.Invoices.InvoiceDetail.InvoiceDetailDiscountType)_discountType,
                Total = _total,
                GiftCertificateCreditApplied = _giftCertificateCreditApplied,
                GiftCertificateCreditApprovalCode = _giftCertificateCreditApprovalCode,
                GiftCertificateCreditApprovalMessage = _giftCertificateCreditApprovalMessage,
                GiftCertificateCreditApprovalTransactionCode = _giftCertificateCreditApprovalTransactionCode,
                GiftCertificateCreditApprovalRemainingBalance = _giftCertificateCreditApprovalRemainingBalance,
                GiftCertificateNumber = _giftCertificateNumber,

                Commission = commission.OrderBy(c => c.id).Select(thisCommission => thisCommission.AsCharmObject()).ToList(),
                Promotions = Promotions.OrderBy(c => c.id).Select(thisPromotion => thisPromotion.AsCharmObject()).ToList(),
                ModifiedTime = modifiedTime.AsRepV3DateTime(),
                CreatedTime = createdTime.AsRepV3DateTime(),
                Comments = comments,

                MasterId = id,
                CreatedByMasterId = createdBy?.id,
                CreditLogMasterId = creditLog?.id,
                Descrip = description,
                GiftCertificateMasterId = giftCertificate?.id,
                GiftCertificateType = (int)GiftCertificateTypeId,
                LocationMasterId = location?.id,
                ModifiedByMasterId = modifiedBy?.id,
                ProductMasterId = product?.id,
                ProductSerialNumberMasterId = productSerialNumber?.id,
                RefFeeTransactionPaymentMasterId = RefFeeInvoicePayment?.id,
                RefKitProductDetailMasterId = refKitProductDetail?.id,
                RefTransactionDetailMasterId = refInvoiceDetail?.id,
                ReserveLocationMasterId = reserveLocation?.id,
                ReturnTypeMasterId = returnType?.id,
                TransactionDetailType = (Galtefen.Charm.Objects.Invoices.InvoiceDetail.InvoiceDetailType)invoiceDetailType,
                ReferencedProductEan = product?.ean,
                ReferencedProductGid = product?.Gid,
                ReferencedProductStyleNumber = product?.styleNumber,
                UnitSecondaryTaxAdjustment = UnitSecondaryTaxAdjustment,
                UnitTaxAdjustment = UnitTaxAdjustment                
            };
        }

        /// <summary>
        /// Explicit interface member that returns the same DTO for the replication contract.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }
    }
}
