/*
 * Models payment tender types as a tree linked by Parent and Children, where depth carries
 * meaning: GetPaymentHierarchy reads level 1 as the type, level 2 as subtype and card type, and
 * level 3 as installments. On save, each node copies SystemPaymentType, and CardType when set,
 * from its parent down the whole subtree, and the Effective and Ancestor methods read up the
 * chain. The finance settings (coefficient, months, fee product) drive
 * CalculateFinanceFeeForAmount and GetInstallmentDetails, which splits the fee into base and tax
 * with a lazily resolved tax calculator. AsCharmObject flattens one node into a StoreTenderTypeDto
 * for replication.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Common.TaxCalculation;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.DTO.Invoice;
using Galtefen.Charm.Objects.Global;
using static Galtefen.Charm.Objects.Invoices.InvoicePayment;
using Galtefen.JSMS.Business.Model.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Model
{
    public class TenderType : BaseBOWithGid, IRepV3RootEntityReplicatedToSlave<StoreTenderTypeDto>,
        IRepV3EntityReplicatedToSlave
    {
        private string _title;
        private InvoicePaymentMethodType _systemPaymentType;
        private Galtefen.Charm.Objects.Global.CreditCardType? _cardType;
        private bool _active;
        private bool _reconcile;
        private string _code;
        private string _fiscalCode;
        private string _acceptedCurrency;
        private int _sortOrder;
        private bool _producesPaymentReceipt;
        private string _producesPaymentReceiptCurrencyFilter;
        private TenderType _parent;
        /// <summary>
        /// Not persisted; filled from the service locator on first use of TaxCalculator, or set
        /// directly.
        /// </summary>
        private ITaxCalculator _taxCalculator;
        private bool _isCloudManaged;
        private DateTime? _cloudRevTime;
        private decimal? _financeCoefficient;
        private int? _installmentMonths;
        private Product _financeFeeProduct;

        public TenderType(Session session) : base(session)
        {
        }

        /// <summary>
        /// Paired with Children through the TenderTypeChild association and stored in column
        /// ParentId; null marks a root.
        /// </summary>
        [Association("TenderTypeChild"), Persistent("ParentId")]
        public TenderType Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                SetPropertyValue(nameof(Parent), ref _parent, value);
            }
        }

        /// <summary>
        /// Built recursively from the root down, e.g. a root Card with child Gold and grandchild 6
        /// months gives "Card-&gt;Gold-&gt;6 months" for the grandchild.
        /// </summary>
        [NonPersistent]
        public string FullPathName
        {
            get
            {
                return (Parent == null ? Title : Parent.FullPathName + "->" + Title);
            }
        }

        public InvoicePaymentMethodType SystemPaymentType
        {
            get
            {
                return _systemPaymentType;
            }
            set
            {
                SetPropertyValue(nameof(SystemPaymentType), ref _systemPaymentType, value);
            }
        }

        /// <summary>
        /// An injected value wins; otherwise the calculator is resolved once and cached on this
        /// instance.
        /// </summary>
        [NonPersistent]
        public ITaxCalculator TaxCalculator
        {
            get
            {
                return _taxCalculator ?? (_taxCalculator = ServiceLocator.Resolve<ITaxCalculator>());
            }
            set
            {
                _taxCalculator = value;
            }
        }

        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                SetPropertyValue(nameof(Active), ref _active, value);
            }
        }

        public bool Reconcile
        {
            get
            {
                return _reconcile;
            }
            set
            {
                SetPropertyValue(nameof(Reconcile), ref _reconcile, value);
            }
        }

        public Galtefen.Charm.Objects.Global.CreditCardType? CardType
        {
            get
            {
                return _cardType;
            }
            set
            {
                SetPropertyValue(nameof(CardType), ref _cardType, value);
            }
        }

        [Size(150)]
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                SetPropertyValue(nameof(Title), ref _title, value);
            }
        }

        public int SortOrder
        {
            get
            {
                return _sortOrder;
            }
            set
            {
                SetPropertyValue(nameof(SortOrder), ref _sortOrder, value);
            }
        }

        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                SetPropertyValue(nameof(Code), ref _code, value);
            }
        }

        public string FiscalCode
        {
            get
            {
                return _fiscalCode;
            }
            set
            {
                SetPropertyValue(nameof(FiscalCode), ref _fiscalCode, value);
            }
        }

        public string AcceptedCurrency
        {
            get
            {
                return _acceptedCurrency;
            }
            set
            {
                SetPropertyValue(nameof(AcceptedCurrency), ref _acceptedCurrency, value);
            }
        }

        public bool ProducesPaymentReceipt
        {
            get
            {
                return _producesPaymentReceipt;
            }
            set
            {
                SetPropertyValue(nameof(ProducesPaymentReceipt), ref _producesPaymentReceipt, value);
            }
        }

        public string ProducesPaymentReceiptCurrencyFilter
        {
            get
            {
                return _producesPaymentReceiptCurrencyFilter;
            }
            set
            {
                SetPropertyValue(nameof(ProducesPaymentReceiptCurrencyFilter), ref _producesPaymentReceiptCurrencyFilter, value);
            }
        }

        public bool IsCloudManaged
        {
            get
            {
                return _isCloudManaged;
            }
            set
            {
                SetPropertyValue(nameof(IsCloudManaged), ref _isCloudManaged, value);
            }
        }

        public DateTime? CloudRevTime
        {
            get
            {
                return _cloudRevTime;
            }
            set
            {
                SetPropertyValue(nameof(CloudRevTime), ref _cloudRevTime, value);
            }
        }

        /// <summary>
        /// Aggregated, so deleting a tender type deletes its children with it.
        /// </summary>
        [Aggregated, Association("TenderTypeChild")]
        public XPCollection<TenderType> Children
        {
            get
            {
                return GetCollection<TenderType>(nameof(Children));
            }
        }

        /// <summary>
        /// Stored with six decimal places; a value such as 1.05 scales the amount by 1.05, see
        /// CalculateFinanceFeeForAmount.
        /// </summary>
        [DbType("DECIMAL(18,6)")]
        public decimal? FinanceCoefficient
        {
            get
            {
                return _financeCoefficient;
            }
            set
            {
                SetPropertyValue(nameof(FinanceCoefficient), ref _financeCoefficient, value);
            }
        }

        public int? InstallmentMonths
        {
            get
            {
                return _installmentMonths;
            }
            set
            {
                SetPropertyValue(nameof(InstallmentMonths), ref _installmentMonths, value);
            }
        }

        [Persistent("financeFeeProductId")]
        public Product FinanceFeeProduct
        {
            get
            {
                return _financeFeeProduct;
            }
            set
            {
                SetPropertyValue(nameof(FinanceFeeProduct), ref _financeFeeProduct, value);
            }
        }

        /// <summary>
        /// Depth-first list of this id followed by every descendant's id: a tree A(1) with children
        /// B(2) and C(3), where B has D(4), gives 1, 2, 4, 3.
        /// </summary>
        public IEnumerable<int> GetMineAndChildrenIds()
        {
            List<int> result = new List<int> { id };
            foreach (TenderType child in Children)
            {
                result.AddRange(child.GetMineAndChildrenIds());
            }
            return result;
        }

        /// <summary>
        /// Clamps a negative coefficient to zero before pushing inherited values down the subtree;
        /// a null coefficient compares false and stays null.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();

            if (FinanceCoefficient < 0)
                FinanceCoefficient = default(decimal);

            UpdateChildrenFromParent();
        }

        /// <summary>
        /// Applies the same clamp on load, so a negative stored coefficient is not seen in memory.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();

            if (FinanceCoefficient < 0)
                FinanceCoefficient = default(decimal);
        }

        /// <summary>
        /// Copies the parent's SystemPaymentType always and its CardType only when set, then
        /// recurses so each descendant copies from its already updated parent. A root keeps its own
        /// values and only walks its children.
        /// </summary>
        public void UpdateChildrenFromParent()
        {
            if (Parent != null)
            {
                SystemPaymentType = Parent.SystemPaymentType;

                if (Parent.CardType.HasValue)
                {
                    CardType = Parent.CardType;
                }
            }

            foreach (TenderType child in Children)
            {
                child.UpdateChildrenFromParent();
            }
        }

        /// <summary>
        /// Checks only that a parent exists; the parent's type is not inspected.
        /// </summary>
        public bool AncestorHasTypeSet()
        {
            return Parent != null;
        }

        public bool AncestorHasCardTypeSet()
        {
            return Parent != null && Parent.CardType.HasValue;
        }

        /// <summary>
        /// True only when the direct parent has a card type and a credit or debit payment type;
        /// grandparents are not checked.
        /// </summary>
        public bool AncestorIsCreditOrDebitCardWithType()
        {
            return
                Parent != null &&
                (Parent.CardType.HasValue &&
                (Parent.SystemPaymentType == InvoicePaymentMethodType.CreditCard ||
                Parent.SystemPaymentType == InvoicePaymentMethodType.DebitCard));
        }

        /// <summary>
        /// A root is 1 and each step down adds one; the recursion walks up to the root.
        /// </summary>
        public int Level()
        {
            if (Parent == null)
                return 1;
            return Parent.Level() + 1;
        }

        /// <summary>
        /// Returns the root's SystemPaymentType, ignoring this node's own value whenever it has a
        /// parent.
        /// </summary>
        public InvoicePaymentMethodType EffectivePaymentMethodType()
        {
            return Parent == null
                ? SystemPaymentType
                : Parent.EffectivePaymentMethodType();
        }

        /// <summary>
        /// The nearest CardType on this node or up the chain; null when no node sets one.
        /// </summary>
        public Galtefen.Charm.Objects.Global.CreditCardType? EffectiveCreditCardType()
        {
            return CardType ?? Parent?.EffectiveCreditCardType();
        }

        /// <summary>
        /// Builds the id list of this subtree and queries the session for any invoice payment whose
        /// tender type is one of them.
        /// </summary>
        public bool IsInUse()
        {
            return new XPQuery<InvoicePayment>(Session).Any(ip => GetMineAndChildrenIds().Contains(ip.TenderType.id));
        }

        /// <summary>
        /// Recurses up to the root to build the description, and on the way back each level fills
        /// its own fields: the root sets Type and SystemPaymentType, level 2 sets SubType and
        /// CardType, level 3 sets Installments, and deeper levels add nothing. Example: Card -&gt;
        /// Gold -&gt; 6 months, called on the third node, gives Type Card, SubType Gold,
        /// Installments 6 months.
        /// </summary>
        public PaymentHiearchyDescription GetPaymentHierarchy()
        {
            if (Level() == 2)
            {
                PaymentHiearchyDescription desc = Parent.GetPaymentHierarchy();
                desc.SubType = Title;
                desc.CardType = CardType;
                return desc;
            }
            if (Level() == 3)
            {
                PaymentHiearchyDescription desc = Parent.GetPaymentHierarchy();
                desc.Installments = Title;
                return desc;
            }
            if (Level() > 3)
            {
                return Parent.GetPaymentHierarchy();
            }
            if (Parent != null)
            {
                return Parent.GetPaymentHierarchy();
            }
            return new PaymentHiearchyDescription
            {
                Type = Title,
                SystemPaymentType = SystemPaymentType
            };
        }

        /// <summary>
        /// The fee is the amount scaled by the coefficient and rounded to cents, minus the amount.
        /// Example: 100.00 at 1.05 gives 105.00 - 100.00 = 5.00. A null or zero coefficient gives
        /// 0, and a coefficient below 1 gives a negative value.
        /// </summary>
        public decimal CalculateFinanceFeeForAmount(decimal amount)
        {
            if (_financeCoefficient.GetValueOrDefault() == 0)
                return 0;

            // Math.Round here rounds half to even, so a scaled amount of 100.125 becomes 100.12.
            return Math.Round(amount * _financeCoefficient.Value, 2) - amount;
        }

        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        /// <summary>
        /// Parent and users go out both as Gid and as master id; CloudRevTime is passed unchanged,
        /// while the other times go through DtoHelper.
        /// </summary>
        public StoreTenderTypeDto AsCharmObject()
        {
            return new StoreTenderTypeDto
            {
                Gid = Gid,
                MasterId = id,

                CloudRevTime = CloudRevTime,
                IsCloudManaged = IsCloudManaged,

                ParentTenderType = Parent?.Gid,
                ProducesPaymentReceipt = ProducesPaymentReceipt,
                ProducesPaymentReceiptCurrencyFilter = ProducesPaymentReceiptCurrencyFilter,
                Code = Code,
                Title = Title,
                AcceptedCurrency = AcceptedCurrency,
                Active = Active,
                CardType = CardType,
                FiscalCode = FiscalCode,
                Reconcile = Reconcile,
                SystemPaymentType = SystemPaymentType,
                SortOrder = SortOrder,

                Comments = comments,
                CreatedBy = createdBy?.Gid,
                CreatedByMasterId = createdBy?.id,
                CreatedTime = DtoHelper.AsRepV3DateTime(createdTime),
                ModifiedBy = modifiedBy?.Gid,
                ModifiedByMasterId = modifiedBy?.id,
                ModifiedTime = DtoHelper.AsRepV3DateTime(modifiedTime),

                FinanceCoefficient = FinanceCoefficient,
                FinanceFeeProductMasterId = FinanceFeeProduct?.id,
                InstallmentMonths = InstallmentMonths,
                ParentTenderTypeMasterId = Parent?.id
            };
        }

        /// <summary>
        /// A fee needs both a coefficient above 1 and a product to charge it against, so
        /// GetInstallmentDetails never builds a zero or negative fee line.
        /// </summary>
        public bool HasFee()
        {
            return FinanceCoefficient > 1.0M &&
                         FinanceFeeProduct != null;
        }

        /// <summary>
        /// A null InstallmentMonths counts as one installment. Without a fee, both totals equal the
        /// payment and each installment is the payment divided by the months, rounded to cents.
        /// With a fee, the fee is added to the total and split into base and tax. Example: 300.00
        /// over 6 months at 1.05 gives a fee of 15.00, a total of 315.00 and installments of 52.50.
        /// </summary>
        public InstallmentDetails GetInstallmentDetails(decimal paymentAmount)
        {
            InstallmentDetails details = new InstallmentDetails
            {
                NumberOfInstallments = InstallmentMonths ?? 1,
                Coefficient = FinanceCoefficient
            };

            if (!HasFee())
            {
                details.HasFee = false;
                details.BaseTotalPaymentAmount = paymentAmount;
                details.TotalPaymentAmountWithFees = paymentAmount;
                details.InstallmentPaymentAmount =
                    Math.Round(paymentAmount / details.NumberOfInstallments, 2);
                return details;
            }

            decimal financeFeeAmount =
                CalculateFinanceFeeForAmount(paymentAmount);
            // The fee is passed as a price with taxes included, and BasePrice and MainTax are read
            // back as its net and tax parts.
            TaxCalculationResults taxes =
                TaxCalculator.CalculateTaxFromPriceWithTaxes(financeFeeAmount, false, true);

            details.FinanceFeeWithTax = financeFeeAmount;
            details.FinanceFeeWithoutTax = taxes.BasePrice;
            details.FinanceFeeTaxAmount = taxes.MainTax;
            details.BaseTotalPaymentAmount = paymentAmount;
            details.TotalPaymentAmountWithFees = paymentAmount + financeFeeAmount;
            details.InstallmentPaymentAmount =
                Math.Round(
                    details.TotalPaymentAmountWithFees / details.NumberOfInstallments, 2);
            details.FinanceChargeProduct = FinanceFeeProduct;
            details.HasFee = true;
            return details;
        }
    }

    /// <summary>
    /// Result of GetInstallmentDetails; the fee fields stay zero and FinanceChargeProduct stays
    /// null when HasFee is false.
    /// </summary>
    public class InstallmentDetails
    {
        public bool HasFee { get; set; }
        public int NumberOfInstallments { get; set; }
        public decimal BaseTotalPaymentAmount { get; set; }
        public decimal TotalPaymentAmountWithFees { get; set; }
        public decimal InstallmentPaymentAmount { get; set; }
        public decimal FinanceFeeWithoutTax { get; set; }
        public decimal FinanceFeeWithTax { get; set; }
        public decimal FinanceFeeTaxAmount { get; set; }
        public decimal? Coefficient { get; set; }
        public Product FinanceChargeProduct { get; set; }
    }

    /// <summary>
    /// Filled by GetPaymentHierarchy, with one group of fields per tree level.
    /// </summary>
    public class PaymentHiearchyDescription
    {
        public string Type { get; set; }
        public string SubType { get; set; }
        public string Installments { get; set; }
        public InvoicePaymentMethodType SystemPaymentType { get; set; }
        public Galtefen.Charm.Objects.Global.CreditCardType? CardType { get; set; }
    }

}
