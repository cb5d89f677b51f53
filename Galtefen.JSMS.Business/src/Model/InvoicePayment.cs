/*
 * Stores one payment or credit on an invoice as a DevExpress XPO object and carries it through fee
 * calculation, validation, posting, voiding and replication. Every property setter goes through
 * SetPropertyValue so XPO tracks the change, and saving or deleting a payment flags its parent
 * Invoice through SetModified. Before posting, PrepareForPosting or SetPaymentAmountAndFeesFrom
 * take the method, card type and finance fee from the TenderType and keep a single fee line on the
 * invoice in step with them. ValidateForPosting then checks amounts, method-specific data and that
 * fee line. Post runs it, applies store credit or gift card balances and asks the invoice to post.
 * Void and Unvoid reverse and reapply those balance effects, and AsCharmObject flattens the
 * payment into a StoreTransactionPaymentDto for replication.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using NLog;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Dto.Transactions;
using Galtefen.Charm.Objects.Global;
using Galtefen.JSMS.Business.CreditCardProcessing.Common;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService;
using static Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.Module;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Resources;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Localization;
using TenderType = Galtefen.JSMS.Business.Model.TenderType;
using CharmPaymentMethodType = Galtefen.Charm.Objects.Invoices.InvoicePayment.InvoicePaymentMethodType;

namespace Galtefen.JSMS.Business.Model {

    /// <summary>
    /// XPO persistent entity for a single tender line of an invoice; the
    /// IRepV3EntityReplicatedToSlave contract is met by the explicit AsCharmObject near the end,
    /// which forwards to the public one.
    /// </summary>
    public class InvoicePayment : BaseRBO, IRepV3EntityReplicatedToSlave{

        /// <summary>
        /// An expression-bodied property, so each read builds a new table; it pairs the numeric
        /// payment type values 1 and 2 with fixed English labels rather than resource strings.
        /// </summary>
        public static ReadonlyLookupTable invoicePaymentTypeLookupTable => new ReadonlyLookupTable{
			{(int)InvoicePaymentType.payment, "Payment"},
			{(int)InvoicePaymentType.credit, "Credit"},
		};
		
		/// <summary>
		/// Converts a stored or received int into InvoicePaymentType. Enum.IsDefined accepts only
		/// declared values, so 1 and 2 convert directly, while 0 or 3, for example, go to a
		/// validation failure with code EC and a message that carries the number.
		/// </summary>
		public static InvoicePaymentType toInvoicePaymentType(int i) {
			if (Enum.IsDefined(typeof(InvoicePaymentType),i)) {
				return (InvoicePaymentType)i;
			}
			
			ValidationFailedException.throwSingle("EC", string.Format("Invalid Invoice Payment Type: {0}", i));
			return 0;
		}
		
		/// <summary>
		/// Rebuilt on every read like the type table, with labels from SharedStrings resources. It
		/// lists methods 1 through 8 only; creditNote and ECommerce have no entry, so a lookup for
		/// either finds nothing here.
		/// </summary>
		public static ReadonlyLookupTable invoicePaymentMethodTypeLookupTable => new ReadonlyLookupTable{
			{(int)InvoicePaymentMethodType.cash, SharedStrings.InvoicePayment_invoicePaymentMethodTypeLookupTable_Cash},
			{(int)InvoicePaymentMethodType.check, SharedStrings.InvoicePayment_invoicePaymentMethodTypeLookupTable_Check},
			{(int)InvoicePaymentMethodType.debitCard, SharedStrings.InvoicePayment_invoicePaymentMethodTypeLookupTable_Debit_Card},
			{(int)InvoicePaymentMethodType.creditCard, SharedStrings.InvoicePayment_invoicePaymentMethodTypeLookupTable_Credit_Card},
			{(int)InvoicePaymentMethodType.giftCertificate, SharedStrings.InvoicePayment_invoicePaymentMethodTypeLookupTable_Gift_Certificate},
			{(int)InvoicePaymentMethodType.other, SharedStrings.InvoicePayment_invoicePaymentMethodTypeLookupTable_Other},
			{(int)InvoicePaymentMethodType.storeCredit, SharedStrings.InvoicePayment_invoicePaymentMethodTypeLookupTable_Store_Credit},
			{(int)InvoicePaymentMethodType.externalVoucher, SharedStrings.InvoicePayment_invoicePaymentMethodTypeLookupTable_External_Voucher},
		};

		/// <summary>
		/// Same check as toInvoicePaymentType, but over InvoicePaymentMethodType, whose declared
		/// values run from 1 (cash) to 10 (ECommerce); any other int, such as 0 or 11, raises the
		/// EC validation failure.
		/// </summary>
		public static InvoicePaymentMethodType toInvoicePaymentMethodType(int i) {
			if (Enum.IsDefined(typeof(InvoicePaymentMethodType),i)) {
				return (InvoicePaymentMethodType)i;
			}
			
			ValidationFailedException.throwSingle("EC", string.Format("Invalid Invoice Payment Method Type: {0}", i));
			return 0;
		}
		
		/// <summary>
		/// XPO constructor; the payment belongs to the given session, and every later query and
		/// every related object created in this class uses that same Session.
		/// </summary>
		public InvoicePayment(Session session) : base(session) { }
		
		/// <summary>
		/// Flags the owning invoice through SetModified whenever a payment is removed; a payment
		/// with no invoice skips that step and goes straight to base handling.
		/// </summary>
		protected override void OnDeleted() {
			Invoice?.SetModified();

			base.OnDeleted();
		}

		/// <summary>
		/// Runs on every save. Besides flagging the invoice, it fills TenderType from the legacy
		/// method, card type and other-type fields when TenderType is empty. Any exception there,
		/// such as a query finding no matching tender type, is logged and swallowed so the save
		/// itself still goes through.
		/// </summary>
		protected override void OnSaving() {
			Invoice?.SetModified();
			try {
				SetTenderTypeFromLegacyFields();
			}
			catch (Exception e) {
				_logger.Error(e, "Setting tendertype form legacy on save");
			}
			
			base.OnSaving();
		}


        #region Invoice

        private Invoice _invoice;
		/// <summary>
		/// The association name pairs this reference with the matching collection end on Invoice,
		/// and the column is named InvoiceId; several methods below read _invoice directly without
		/// a null check.
		/// </summary>
		[Association("InvoicePayments")]
		[Persistent("InvoiceId")]
		public Invoice Invoice{
			get { return _invoice;  }
			set { SetPropertyValue(nameof(Invoice), ref _invoice, value); }
		}

        #endregion

        #region creditLog

        private CustomerCreditLog _creditLog;
		/// <summary>
		/// Reference to a CustomerCreditLog row in the customerCreditLogId column; AsCharmObject
		/// exports only its id, and CopyPayment does not carry it over.
		/// </summary>
		[Persistent("customerCreditLogId")]
		public CustomerCreditLog creditLog{
			get { return _creditLog;  }
			set { SetPropertyValue(nameof(creditLog), ref _creditLog, value); }
		}

        #endregion

        #region images
        /// <summary>
        /// Images attached to this payment; the signature is the first one flagged isSignature.
        /// Aggregated makes the images part of the payment, so XPO deletes them along with it.
        /// </summary>
        [Association("InvoicePaymentInvoicePaymentImage", typeof(InvoicePaymentImage))]
		[Aggregated, DevExpress.Xpo.Delayed]
		public XPCollection<InvoicePaymentImage> images {
			get { return GetCollection<InvoicePaymentImage>(nameof(images)); }
		}
        #endregion

        #region giftCertifiate

        private GiftCertificate _giftCertificate;
		/// <summary>
		/// Linked GiftCertificate object in column giftCertificateId. Void and Unvoid touch gift
		/// balances only when this is set, even though Post does not look at it.
		/// </summary>
		[Persistent("giftCertificateId")]
		public GiftCertificate giftCertifiate{
			get { return _giftCertificate;  }
			set { SetPropertyValue(nameof(giftCertifiate), ref _giftCertificate, value); }
		}


        #endregion

        #region LinkedPayment

        private InvoicePayment _LinkedPaymentMaster;
		/// <summary>
		/// Another InvoicePayment this one is linked to, with the kind of link held in
		/// LinkedPaymentRefType; AsCharmObject exports both as a master id and a type, and
		/// CopyPayment copies neither.
		/// </summary>
		[Persistent("LinkedPaymentMasterId")]
		public InvoicePayment LinkedPaymentMaster{
			get { return _LinkedPaymentMaster;  }
			set { SetPropertyValue(nameof(LinkedPaymentMaster), ref _LinkedPaymentMaster, value); }
		}

		
		#endregion
		
		#region LinkedPaymentRefType

		private StoreTransactionLinkedPaymentTypes? _LinkedPaymentRefType;
		public StoreTransactionLinkedPaymentTypes? LinkedPaymentRefType{
			get { return _LinkedPaymentRefType;  }
			set { SetPropertyValue(nameof(LinkedPaymentRefType), ref _LinkedPaymentRefType, value); }
		}

		#endregion

        #region foreignCurrency

        private bool _foreignCurrency;
		/// <summary>
		/// When true, GetPaymentCurrency returns ForeignCurrencyCode, validation skips the cash
		/// tendered and change checks, and a payment that carries a finance fee fails validation.
		/// </summary>
		public bool ForeignCurrency {
			get { return _foreignCurrency;  }
			set { SetPropertyValue(nameof(ForeignCurrency), ref _foreignCurrency, value); }
		}


        #endregion

        #region foreignCurrencyCode

        private string _foreignCurrencyCode;
		public string ForeignCurrencyCode {
			get { return _foreignCurrencyCode;  }
			set { SetPropertyValue(nameof(ForeignCurrencyCode), ref _foreignCurrencyCode, value); }
		}


        #endregion

        #region foreignCurrencyAmount

        private decimal _foreignCurrencyAmount;
		/// <summary>
		/// Amount in the foreign currency; here it and the exchange rate below are only stored,
		/// copied and exported, and amount is not recomputed from them.
		/// </summary>
		public decimal ForeignCurrencyAmount {
			get { return _foreignCurrencyAmount;  }
			set { SetPropertyValue(nameof(ForeignCurrencyAmount), ref _foreignCurrencyAmount, value); }
		}


        #endregion

        #region foreignCurrencyExchangeRate

        private decimal _foreignCurrencyExchangeRate;
		public decimal ForeignCurrencyExchangeRate {
			get { return _foreignCurrencyExchangeRate;  }
			set { SetPropertyValue(nameof(ForeignCurrencyExchangeRate), ref _foreignCurrencyExchangeRate, value); }
		}


        #endregion

        #region posted

        private bool _posted;
		/// <summary>
		/// Set by Post and Unvoid and cleared by Void; ValidateForPosting rejects a payment already
		/// posted, and signature capture requires it.
		/// </summary>
		public bool posted{
			get { return _posted;  }
			set { SetPropertyValue(nameof(posted), ref _posted, value); }
		}

        #endregion


        #region isVoided
        private bool _isVoided;
		/// <summary>
		/// Set by Void and cleared by Unvoid; Unvoid does nothing unless this is true.
		/// </summary>
		public bool isVoided {
			get { return _isVoided;  }
			set { SetPropertyValue(nameof(isVoided), ref _isVoided, value); }
		}

        #endregion


        #region sigCaptured
        private bool _sigCaptured;
		/// <summary>
		/// Read by ValidatePaymentOkToCaptureSignature to refuse a second capture; nothing in this
		/// class sets it, including SetSignature.
		/// </summary>
		public bool sigCaptured{
			get { return _sigCaptured;  }
			set { SetPropertyValue(nameof(sigCaptured), ref _sigCaptured, value); }
		}

        #endregion


        #region processed
        private bool _processed;
		public bool processed {
			get { return _processed;  }
			set { SetPropertyValue(nameof(processed), ref _processed, value); }
		}

        #endregion


		#region hasFee
		private bool _hasFee;
		/// <summary>
		/// True only after SetPaymentAmountAndFeesFrom found a fee in the tender's installment
		/// details; that method resets it to false before computing.
		/// </summary>
		public bool HasFee {
			get { return _hasFee; }
			set { SetPropertyValue(nameof(HasFee), ref _hasFee, value); }
		}
		#endregion
		

		#region feeCoefficient
		private decimal _feePct;
		/// <summary>
		/// Fee coefficient from the tender's installment details. The DbType gives the column six
		/// decimal places, and ValidateForPosting compares the stored value exactly against a fresh
		/// calculation, so it must survive the round trip unchanged.
		/// </summary>
		[DbType("DECIMAL(18,6)")]
		public decimal FeeCoefficient {
			get { return _feePct; }
			set { SetPropertyValue(nameof(FeeCoefficient), ref _feePct, value); }
		}
		#endregion
		
		#region feeAmount
		private decimal _feeAmount;
		/// <summary>
		/// Finance fee before tax; posting requires it to equal both the recalculated
		/// FinanceFeeWithoutTax and the price of the invoice fee line.
		/// </summary>
		public decimal FeeAmount {
			get { return _feeAmount;  }
			set { SetPropertyValue(nameof(FeeAmount), ref _feeAmount, value); }
		}

        #endregion

		#region feeAmountWithTax
		private decimal _feeAmountWithTax;
		
		/// <summary>
		/// Finance fee including tax. amount already contains it, so amount minus this value gives
		/// the base the fee was computed from, which ValidateForPosting uses to recheck the fee.
		/// </summary>
		public decimal FeeAmountWithTax {
			get { return _feeAmountWithTax;  }
			set { SetPropertyValue(nameof(FeeAmountWithTax), ref _feeAmountWithTax, value); }
		}
		#endregion
		
		#region numInstallmentMonths

		private int? _numInstallmentMonths;
		/// <summary>
		/// Set from the tender's installment details whenever the tender has a fee, even if the
		/// details report no fee for this amount; AsCharmObject exports null as 0.
		/// </summary>
		public int? NumInstallmentMonths {
			get { return _numInstallmentMonths;  }
			set { SetPropertyValue(nameof(NumInstallmentMonths), ref _numInstallmentMonths, value); }
		}


		
	    #endregion

        #region otherType

        private OtherPaymentType _otherType;
		/// <summary>
		/// Sub-type used when method is other. Its description becomes methodDescription, names the
		/// child TenderType created from legacy fields, and is matched against a tender hierarchy's
		/// SubType in ChangeTenderTypeTo.
		/// </summary>
		public OtherPaymentType otherType {
			get { return _otherType;  }
			set { SetPropertyValue(nameof(otherType), ref _otherType, value); }
		}
		#endregion

        #region type
		
		private InvoicePaymentType _type;
		/// <summary>
		/// Payment or credit; ValidatePaymentOkToProcess ties the sign of amount to it.
		/// </summary>
		public InvoicePaymentType type {
			get { return _type;  }
			set { SetPropertyValue(nameof(type), ref _type, value); }
		}

        #endregion

        #region method

        private InvoicePaymentMethodType? _method;
		/// <summary>
		/// Nullable: null means no method chosen yet, which ValidateForPosting reports and which
		/// makes SetTenderTypeFromLegacyFields and UpdateCategory do nothing.
		/// </summary>
		public InvoicePaymentMethodType? method{
			get { return _method;  }
			set { SetPropertyValue(nameof(method), ref _method, value); }
		}

		#endregion

		#region creditCardType
		
		private CreditCardHelper.CreditCardType _creditCardType;
		/// <summary>
		/// Card brand. It picks the child tender for card methods and the last part of a credit
		/// card category string, and PrepareForPosting and ChangeTenderTypeTo overwrite it from the
		/// tender.
		/// </summary>
		public CreditCardHelper.CreditCardType creditCardType {
			get { return _creditCardType;  }
			set { SetPropertyValue(nameof(creditCardType), ref _creditCardType, value); }
		}


        #endregion

        #region ccpProcessorTransactionId

        private string _ccpProcessorTransactionId;
		/// <summary>
		/// Processor transaction reference; ChangeTransactionCodeTo overwrites it after logging the
		/// old and new values, and ChangeTenderTypeTo overwrites it without logging them.
		/// </summary>
		public string ccpProcessorTransactionId {
			get { return _ccpProcessorTransactionId;  }
			set { SetPropertyValue(nameof(ccpProcessorTransactionId), ref _ccpProcessorTransactionId, value); }
		}


        #endregion

        #region ccpProcessorClientTransactionId

        private string _ccpProcessorClientTransactionId;
		public string ccpProcessorClientTransactionId {
			get { return _ccpProcessorClientTransactionId;  }
			set { SetPropertyValue(nameof(ccpProcessorClientTransactionId), ref _ccpProcessorClientTransactionId, value); }
		}

		#endregion
		
		#region ccpApprovalCode
		private string _ccpApprovalCode;
		public string ccpApprovalCode {
			get { return _ccpApprovalCode;  }
			set { SetPropertyValue(nameof(ccpApprovalCode), ref _ccpApprovalCode, value); }
		}


        #endregion

        #region ccpSwiped

        private bool _ccpSwiped;
		public bool ccpSwiped {
			get { return _ccpSwiped;  }
			set { SetPropertyValue(nameof(ccpSwiped), ref _ccpSwiped, value); }
		}

        #endregion


        #region ccpCreditCardNumberOnlyLast4digits

        private string _ccpCreditCardNumberOnlyLast4digits;
		/// <summary>
		/// The only card-number field AsCharmObject exports, as CcpCreditCardNumberMasked.
		/// </summary>
		public string ccpCreditCardNumberOnlyLast4digits {
			get { return _ccpCreditCardNumberOnlyLast4digits;  }
			set { SetPropertyValue(nameof(ccpCreditCardNumberOnlyLast4digits), ref _ccpCreditCardNumberOnlyLast4digits, value); }
		}

        #endregion


        #region ccpCreditCardNumber

        private string _ccpCreditCardNumber;
		/// <summary>
		/// Card number separate from the last-four field; GetCardData hands it out as AccountNumber
		/// together with the expiry and CVV fields, and ChangeTenderTypeTo replaces it.
		/// </summary>
		public string ccpCreditCardNumber {
			get { return _ccpCreditCardNumber;  }
			set { SetPropertyValue(nameof(ccpCreditCardNumber), ref _ccpCreditCardNumber, value); }
		}


        #endregion

        #region ccpCreditCardExpMonth

        private string _ccpCreditCardExpMonth;
		public string ccpCreditCardExpMonth {
			get { return _ccpCreditCardExpMonth;  }
			set { SetPropertyValue(nameof(ccpCreditCardExpMonth), ref _ccpCreditCardExpMonth, value); }
		}


        #endregion


        #region ccpCreditCardExpYear

        private string _ccpCreditCardExpYear;
		public string ccpCreditCardExpYear {
			get { return _ccpCreditCardExpYear;  }
			set { SetPropertyValue(nameof(ccpCreditCardExpYear), ref _ccpCreditCardExpYear, value); }
		}

        #endregion


        #region ccpCVV

        private string _ccpCVV;
		public string ccpCVV {
			get { return _ccpCVV;  }
			set { SetPropertyValue(nameof(ccpCVV), ref _ccpCVV, value); }
		}

        #endregion


        #region ccpCardHolderName

        private string _ccpCardHolderName;
		public string ccpCardHolderName {
			get { return _ccpCardHolderName;  }
			set { SetPropertyValue(nameof(ccpCardHolderName), ref _ccpCardHolderName, value); }
		}

        #endregion


        #region ccpNetworkId
        private string _ccpNetworkId;
		public string ccpNetworkId {
			get { return _ccpNetworkId;  }
			set { SetPropertyValue(nameof(ccpNetworkId), ref _ccpNetworkId, value); }
		}

        #endregion


        #region ccpTraceCode
        private string _ccpTraceCode;
		public string ccpTraceCode {
			get { return _ccpTraceCode;  }
			set { SetPropertyValue(nameof(ccpTraceCode), ref _ccpTraceCode, value); }
		}

        #endregion

		
        #region ccpAvsCheckCode
        private string _ccpAvsCheckCode;
		public string ccpAvsCheckCode {
			get { return _ccpAvsCheckCode;  }
			set { SetPropertyValue(nameof(ccpAvsCheckCode), ref _ccpAvsCheckCode, value); }
		}

        #endregion


        #region ccpCvvCheckCode
        private string _ccpCvvCheckCode;
		public string ccpCvvCheckCode {
			get { return _ccpCvvCheckCode;  }
			set { SetPropertyValue(nameof(ccpCvvCheckCode), ref _ccpCvvCheckCode, value); }
		}

        #endregion


        #region ccpEntryMode
        private string _ccpEntryMode;
		public string ccpEntryMode {
			get { return _ccpEntryMode;  }
			set { SetPropertyValue(nameof(ccpEntryMode), ref _ccpEntryMode, value); }
		}

        #endregion


        #region cpAmountTendered
        private decimal _cpAmountTendered;
		/// <summary>
		/// Cash handed over; for a cash payment in the local currency it must be at least amount,
		/// and cpChangeDue must equal it minus amount.
		/// </summary>
		public decimal cpAmountTendered {
			get { return _cpAmountTendered;  }
			set { SetPropertyValue(nameof(cpAmountTendered), ref _cpAmountTendered, value); }
		}

        #endregion


        #region cpChangeDue

        private decimal _cpChangeDue;
		public decimal cpChangeDue {
			get { return _cpChangeDue;  }
			set { SetPropertyValue(nameof(cpChangeDue), ref _cpChangeDue, value); }
		}
		#endregion
		
		
		#region Amount
		private decimal _amount;
		/// <summary>
		/// Payment amount including any finance fee with tax; ValidatePaymentOkToProcess wants it
		/// non-negative for payments and non-positive for credits, so zero passes either.
		/// </summary>
		public decimal amount {
			get { return _amount;  }
			set { SetPropertyValue(nameof(amount), ref _amount, value); }
		}

        #endregion


        #region postedDate
        private DateTime _postedDate;
		/// <summary>
		/// Post stamps it with local time; while it still holds DateTime.MinValue, its default,
		/// Unvoid refuses to act.
		/// </summary>
		public DateTime postedDate {
			get { return _postedDate;  }
			set { SetPropertyValue(nameof(postedDate), ref _postedDate, value); }
		}
        #endregion


        #region ccpProcessorResponseData
        private string _ccpProcessorResponseData;
        /// <summary>
        /// Size(-1) maps to an unlimited-length column, so long processor responses are stored
        /// without a length cap.
        /// </summary>
        [Size(-1)]
		public string ccpProcessorResponseData {
			get { return _ccpProcessorResponseData;  }
			set { SetPropertyValue(nameof(ccpProcessorResponseData), ref _ccpProcessorResponseData, value); }
		}

        #endregion


        #region giftCertificateTypeId

        private GiftCardServices _giftCertificateTypeId;
		/// <summary>
		/// Selects which gift card service the factory returns in Post and Unvoid; AsCharmObject
		/// exports it as an int in GiftCertificateType.
		/// </summary>
		public GiftCardServices GiftCertificateTypeId {
			get { return _giftCertificateTypeId;  }
			set { SetPropertyValue(nameof(GiftCertificateTypeId), ref _giftCertificateTypeId, value); }
		}
		#endregion
		

		#region giftCertificateNumber

		
		private string _giftCertificateNumber;
		/// <summary>
		/// Required for gift certificate payments; ValidateForPosting rejects a null, empty or
		/// whitespace value.
		/// </summary>
		public string GiftCertificateNumber {
			get { return _giftCertificateNumber;  }
			set { SetPropertyValue(nameof(GiftCertificateNumber), ref _giftCertificateNumber, value); }
		}
		#endregion
		
		#region giftCertificatePIN
		private string _giftCertificatePIN;
		public string GiftCertificatePIN {
			get { return _giftCertificatePIN;  }
			set { SetPropertyValue(nameof(GiftCertificatePIN), ref _giftCertificatePIN, value); }
		}
		#endregion

		#region giftCertificatePaymentApprovalCode

		private string _giftCertificatePaymentApprovalCode;
		public string GiftCertificatePaymentApprovalCode {
			get { return _giftCertificatePaymentApprovalCode;  }
			set { SetPropertyValue(nameof(GiftCertificatePaymentApprovalCode), ref _giftCertificatePaymentApprovalCode, value); }
		}
		#endregion

		#region giftCertificatePaymentTransactionCode
		public string GiftCertificatePaymentTransactionCode {
			get { return _giftCertificatePaymentTransactionCode;  }
			set { SetPropertyValue(nameof(GiftCertificatePaymentTransactionCode), ref _giftCertificatePaymentTransactionCode, value); }
		}
        private string _giftCertificatePaymentTransactionCode;
		#endregion
		
		#region giftCertificateBalance
		private string _giftCertificatePaymentRemainingBalance;
		/// <summary>
		/// Stored as text rather than decimal and exported unchanged.
		/// </summary>
		public string GiftCertificatePaymentRemainingBalance {
			get { return _giftCertificatePaymentRemainingBalance;  }
			set { SetPropertyValue(nameof(GiftCertificatePaymentRemainingBalance), ref _giftCertificatePaymentRemainingBalance, value); }
		}
		#endregion
				
		#region giftCertificatePaymentApprovalMessage
		private string _giftCertificatePaymentApprovalMessage;
		public string GiftCertificatePaymentApprovalMessage {
			get { return _giftCertificatePaymentApprovalMessage;  }
			set { SetPropertyValue(nameof(GiftCertificatePaymentApprovalMessage), ref _giftCertificatePaymentApprovalMessage, value); }
		}
		#endregion
				

		#region paymentCategory
		private string _paymentCategory;
		/// <summary>
		/// Dotted category string that UpdateCategory writes for cash, check, debit and credit card
		/// methods; other methods keep whatever value was already there.
		/// </summary>
		public string paymentCategory {
			get { return _paymentCategory;  }
			set { SetPropertyValue(nameof(paymentCategory), ref _paymentCategory, value); }
		}
		#endregion
				

		#region PaymentProcessingObjects
		
		#region Processing Gateway
	    private ProcessingGatetway? _gateway;
	    /// <summary>
	    /// Gateway that handled the card; GetProcessorName turns null and each value into the name
	    /// used in credit card categories, and AsCharmObject exports it as a nullable int.
	    /// </summary>
	    public ProcessingGatetway? Gateway {
	        get { return _gateway; }
	        set { SetPropertyValue(nameof(Gateway), ref _gateway, value); }
	    }
	    #endregion

		#region gatewayProcessDateTime
    
	    private DateTime? _gatewayProcessDateTime;
	    public DateTime? GatewayProcessDateTime {
	        get { return _gatewayProcessDateTime; }
	        set { SetPropertyValue(nameof(GatewayProcessDateTime), ref _gatewayProcessDateTime, value); }
	    }
	    #endregion
		
		#region gatewayVoided
		
		private bool _gatewayVoided;
	    public bool GatewayVoided {
	        get { return _gatewayVoided; }
	        set { SetPropertyValue(nameof(GatewayVoided), ref _gatewayVoided, value); }
	    }

	
	    #endregion
		
		#region gatewayVoidedDateTime

	    private DateTime? _gatewayVoidedDateTime;
	    public DateTime? GatewayVoidedDateTime {
	        get { return _gatewayVoidedDateTime; }
	        set { SetPropertyValue(nameof(GatewayVoidedDateTime), ref _gatewayVoidedDateTime, value); }
	    }
	    #endregion
		
		#region gatewayVoidedCode

	    private string _gatewayVoidedCode;
	    public string GatewayVoidedCode {
	        get { return _gatewayVoidedCode; }
	        set { SetPropertyValue(nameof(GatewayVoidedCode), ref _gatewayVoidedCode, value); }
	    }
	    #endregion
	    
		#region gatewayVoidRawResults

	    private string _gatewayVoidRawResults;
	    public string GatewayVoidRawResults {
	        get { return _gatewayVoidRawResults; }
	        set { SetPropertyValue(nameof(GatewayVoidRawResults), ref _gatewayVoidRawResults, value); }
	    }
		#endregion
		#endregion
		
		#region CheckNumber

		private string _checkNumber;
		public string CheckNumber {
			get { return _checkNumber;  }
			set { SetPropertyValue(nameof(CheckNumber), ref _checkNumber, value); }
		}
		#endregion
		
		#region BankName

		private string _bankName;
		public string BankName {
			get { return _bankName;  }
			set { SetPropertyValue(nameof(BankName), ref _bankName, value); }
		}
		#endregion

		#region TenderType
		
		private TenderType _tenderType;
		/// <summary>
		/// Configured tender that drives fees and receipts. When it is null, OnSaving tries to
		/// derive it from the legacy method fields, and PrepareForPosting works the other way,
		/// setting method and card type from it.
		/// </summary>
		[Persistent("tenderTypeId")]
		public TenderType TenderType{
			get { return _tenderType;  }
			set { SetPropertyValue(nameof(TenderType), ref _tenderType, value); }
		}
		

		#endregion

		#region RefInoice

		private Invoice _refInvoice;
		/// <summary>
		/// Another invoice this payment refers to; Post and Void each write an info entry into that
		/// invoice's log naming this invoice's number and amount.
		/// </summary>
		[Persistent("refInvoiceId")]
		public Invoice RefInvoice{
			get { return _refInvoice;  }
			set { SetPropertyValue(nameof(RefInvoice), ref _refInvoice, value); }
		}
		#endregion

		#region FiscalIdLayaway
		private string _FiscalIdLayaway;
		public string FiscalIdLayaway {
			get { return _FiscalIdLayaway;  }
			set { SetPropertyValue(nameof(FiscalIdLayaway), ref _FiscalIdLayaway, value); }
		}
		#endregion

		#region FiscalIdLayawayGenDate

		private DateTime? _FiscalIdLayawayGenDate;
		public DateTime? FiscalIdLayawayGenDate {
			get { return _FiscalIdLayawayGenDate;  }
			set { SetPropertyValue(nameof(FiscalIdLayawayGenDate), ref _FiscalIdLayawayGenDate, value); }
		}
		#endregion

		#region FiscalDocumentNumberLayaway

		private string _FiscalDocumentNumberLayaway;
		public string FiscalDocumentNumberLayaway {
			get { return _FiscalDocumentNumberLayaway;  }
			set { SetPropertyValue(nameof(FiscalDocumentNumberLayaway), ref _FiscalDocumentNumberLayaway, value); }
		}
		#endregion

		#region IsReportedToMallAsLW

		private bool _IsReportedToMallAsLW;
		public bool IsReportedToMallAsLW {
			get { return _IsReportedToMallAsLW;  }
			set { SetPropertyValue(nameof(IsReportedToMallAsLW), ref _IsReportedToMallAsLW, value); }
		}
		#endregion

		#region controlNumberAsLW

		private string _controlNumberAsLW;
		public string controlNumberAsLW {
			get { return _controlNumberAsLW;  }
			set { SetPropertyValue(nameof(controlNumberAsLW), ref _controlNumberAsLW, value); }
		}

		#endregion
		
		#region authorizationNumberAsLW

		private string _authorizationNumberAsLW;
		public string authorizationNumberAsLW {
			get { return _authorizationNumberAsLW;  }
			set { SetPropertyValue(nameof(authorizationNumberAsLW), ref _authorizationNumberAsLW, value); }
		}
		#endregion
		
		#region IsReportedToUltraAsLW

		private bool? _IsReportedToUltraAsLW;
		public bool? IsReportedToUltraAsLW {
			get { return _IsReportedToUltraAsLW;  }
			set { SetPropertyValue(nameof(IsReportedToUltraAsLW), ref _IsReportedToUltraAsLW, value); }
		}
		#endregion


		/// <summary>
		/// Display text for the method. other gives the sub-type's description, or null with no
		/// sub-type; creditCard gives the brand description; the other listed methods give their
		/// SharedStrings labels. A null method, creditNote or ECommerce falls through to Unknown.
		/// </summary>
		[NonPersistent]
		public string methodDescription {
			get {
				if (method == InvoicePaymentMethodType.other) {
					return otherType?.description;
				}
				if (method == InvoicePaymentMethodType.creditCard) {
					return CreditCardHelper.getCreditCardTypeDescription(creditCardType);
				}
		
				if (method == InvoicePaymentMethodType.cash) {
					return SharedStrings.InvoicePayment_invoicePaymentMethodTypeLookupTable_Cash;
				}
				if (method == InvoicePaymentMethodType.check) {
					return SharedStrings.InvoicePayment_invoicePaymentMethodTypeLookupTable_Check;
				}
				if (method == InvoicePaymentMethodType.debitCard) {
					return SharedStrings.InvoicePayment_invoicePaymentMethodTypeLookupTable_Debit_Card;
				}
				if (method == InvoicePaymentMethodType.giftCertificate) {
					return SharedStrings.InvoicePayment_invoicePaymentMethodTypeLookupTable_Gift_Certificate;
				}
				if (method == InvoicePaymentMethodType.storeCredit) {
					return SharedStrings.InvoicePayment_invoicePaymentMethodTypeLookupTable_Store_Credit;
				}
				if (method == InvoicePaymentMethodType.externalVoucher) {
					return SharedStrings.InvoicePayment_invoicePaymentMethodTypeLookupTable_External_Voucher;
				}

				return "Unknown";
			}
		}
		
		/// <summary>
		/// Picture of the first image flagged isSignature, or null when there is none; reading it
		/// loads the images collection.
		/// </summary>
		[NonPersistent]
		public System.Drawing.Image signatureImage{
			get { return images.FirstOrDefault(img => img.isSignature)?.image; }

		}

	    /// <summary>
	    /// payment is 1 and credit 2. AsCharmObject casts the value straight into the Charm DTO's
	    /// enum, so the two enums must keep the same numbers.
	    /// </summary>
	    public enum InvoicePaymentType {
		    payment = 1,
		    credit,
	    }
	    
	    /// <summary>
	    /// The payment methods as the int values reports read from the method column.
	    /// </summary>
	    public static class PaymentMethod {
		    /// <summary>
		    /// Only methods 1 to 7 have constants here; external voucher, credit note and ECommerce
		    /// have none.
		    /// </summary>
		    public const int Cash = (int)InvoicePaymentMethodType.cash, Check = (int)InvoicePaymentMethodType.check,
			    Debit = (int)InvoicePaymentMethodType.debitCard, CreditCard = (int)InvoicePaymentMethodType.creditCard,
			    GiftCertificate = (int)InvoicePaymentMethodType.giftCertificate, OtherPaymentType = (int)InvoicePaymentMethodType.other,
			    StoreCredit = (int)InvoicePaymentMethodType.storeCredit;
	    }

	    /// <summary>
	    /// Stored as ints, cast straight to the Charm enum in AsCharmObject and compared by int
	    /// with TenderType.SystemPaymentType, so the numbers from cash = 1 through creditNote = 9
	    /// must keep matching those types.
	    /// </summary>
	    public enum InvoicePaymentMethodType {
		    cash = 1,
		    check,
		    debitCard,
		    creditCard,
		    giftCertificate,
		    other,
		    storeCredit,
		    externalVoucher,
		    creditNote,
		    // A web-store order's card payment; the card screen offers it fewer card types.
		    ECommerce,
	    }

	    public enum ProcessingResults {
		    notProcessedYet = 0,
		    approvedWithSignature = 100,
		    approveddWithNoSignature = 101,
		    declined = 110,
		    errored = 200,
		    customerCancelledOrTimeout = 201
		    
	    }

	    /// <summary>
	    /// Stored as a nullable int; GetProcessorName maps each value to the display name used in
	    /// categories.
	    /// </summary>
	    public enum ProcessingGatetway {
		    None = 0, //Cash, Pres Amt., -OR- manually external terminal or processingg e.g. Ingenico Terminal
		    PaywarePC = 1,	//Integrated PaywarePC
		    ProfitPoint = 2, //Clutch
		    VerifonePoint = 3,
	    }

	    /// <summary>
	    /// Maps the legacy method, card type and other-type fields onto the TenderType tree and
	    /// returns true only if TenderType changed. It never replaces an existing TenderType and
	    /// does nothing without a method. Example: method creditCard with visa finds the root
	    /// tender for creditCard, then its visa child, or failing that its unknown-card child.
	    /// </summary>
	    public bool SetTenderTypeFromLegacyFields() {

		    if (_method == null) {
			    return false;
		    }


		    if (_tenderType != null) {
			    return false;
		    }

		    // Root tenders have no CardType, and the match is by int value. First throws when no
		    // root exists for the method, and OnSaving catches and logs that.
		    TenderType newTenderType =
				base.Session.Query<TenderType>().First(tt => (int)tt.SystemPaymentType == (int)_method && tt.CardType == null);

		    // Card methods go down one level to a child keyed by card type. The unknown-card child
		    // is the required fallback: if it is missing too, First throws.
		    if (newTenderType?.SystemPaymentType == CharmPaymentMethodType.debitCard || newTenderType?.SystemPaymentType == CharmPaymentMethodType.creditCard) {
			    TenderType cardTenderType = base.Session.Query<TenderType>()
				    .FirstOrDefault(tt => (int)tt.CardType == (int)_creditCardType && tt.Parent == newTenderType);
			    if (cardTenderType == null) {
				    cardTenderType = base.Session.Query<TenderType>().First(tt =>
						tt.CardType == Galtefen.Charm.Objects.Global.CreditCardType.unknown && tt.Parent == newTenderType);
			    }

			    newTenderType = cardTenderType;
		    }
		    
		    //other type...need to resolve othertpye...
		    if (newTenderType?.SystemPaymentType == CharmPaymentMethodType.other) {
			    // For other, the child is matched by title against the sub-type's description, so
			    // otherType must be set here. A missing child is created in this session as an
			    // active tender under the root.
			    TenderType extraTenderType = base.Session.Query<TenderType>().FirstOrDefault(tt => tt.Title == otherType.description && tt.Parent == newTenderType);
			    if (extraTenderType == null) {
				    extraTenderType = new TenderType(Session) {
					    Parent = newTenderType,
					    Title = otherType.description,
					    Active = true
				    };
			    }

			    newTenderType = extraTenderType;
		    }

		    // TenderType was empty on entry, and each lookup above returns an object or throws, so
		    // whenever this line is reached it assigns and returns true.
		    if (newTenderType != TenderType) {
			    TenderType = newTenderType;
			    return true;
		    }
		    else {
			    return false;	
		    }
	    }
	    
	    /// <summary>
	    /// Reuses the first image flagged isSignature, or creates one linked to this payment, then
	    /// replaces its picture. Repeated calls therefore update that same image instead of adding
	    /// another. sigCaptured is left as it is.
	    /// </summary>
	    public void SetSignature(System.Drawing.Image signatureImage){
		    var signature = images.FirstOrDefault(img => img.isSignature);
		    if (signature == null) {
			    signature = new InvoicePaymentImage(Session);
			    signature.isSignature = true;
			    signature.invoicePayment = this;
			    images.Add(signature);
		    }
		    
		    signature.image = signatureImage;
	    }

	    /// <summary>
	    /// Base validation hook. It only checks that an Invoice is attached and records error 1
	    /// against the invoice field in the inherited errors collection.
	    /// </summary>
	    public override bool validate() {
		    

		    if (Invoice == null) {
			    errors.Add(1, "INvoice is null", "invoice");
			    return false;
		    }
		    

		    return true;
	    }

	    /// <summary>
	    /// Collects every posting problem instead of stopping at the first and returns them without
	    /// throwing; Post turns a non-empty result into an exception. Invoice must be set, because
	    /// the first step asks it to validate this amount.
	    /// </summary>
	    public ValidationErrors ValidateForPosting() {

		    var errors = new ValidationErrors();
		    
		    errors.AddRange(Invoice.ValidatePaymentAmount(amount));
		    
		    if (_posted) errors.Add("ALREADYPOSTED", "ALready Posted");
		    
		    if (!method.HasValue) {
			    errors.Add("NOVALUE", "No Method Set");
		    }
		    else {
				switch (method.Value) {
				    case InvoicePaymentMethodType.cash:

					    // Foreign cash skips both cash checks below, since tendered and change are
					    // not compared across currencies here.
					    if (ForeignCurrency) {
						    break;
					    }

					    // Example: amount 37.50 with 40.00 tendered passes the first check and
					    // requires cpChangeDue of exactly 2.50. 35.00 tendered fails it, and 2.49
					    // change fails the second check.
					    if (_cpAmountTendered < amount) errors.Add("", "Amount Tendered is less than payment amount");
					    if (_cpChangeDue != _cpAmountTendered - _amount) errors.Add("", "Change due is wrong");
					    break;
				    
					case InvoicePaymentMethodType.giftCertificate:
					    if (string.IsNullOrWhiteSpace(GiftCertificateNumber)) errors.Add("", "Gift Card Number Not Set");
					    break;
				    
					//has to be validated last
					case InvoicePaymentMethodType.storeCredit:
					    // Without a customer there is no credit to draw on; otherwise the
					    // customer's own check decides whether this payment can be covered and
					    // adds its errors.
					    if (Invoice.customer == null) {
						    errors.Add("", "Store Credit Not Set");
					    }
					    else {
						    errors.AddRange(Invoice.customer.ValidateCanPostCreditFrom(this));
					    }
					    
					    break;
				}

				
		    }

		    
		    //Validate Amount, Tax, and Fees
		    if (TenderType != null) {
			    // The fee is recalculated on the base amount, that is, amount minus the fee with
			    // tax. Example: amount 106.00 with FeeAmountWithTax 6.00 recomputes on 100.00, and
			    // each stored figure must equal the result exactly, including a total of 106.00.
			    var details = TenderType.GetInstallmentDetails(this.amount-this.FeeAmountWithTax);

			    if (details.Coefficient.GetValueOrDefault() != this.FeeCoefficient) {
				    errors.Add("FeeCoefficient", "Fee % does not match");
			    }

			    if (details.FinanceFeeWithoutTax != this.FeeAmount) {
				    errors.Add("FeeAmount", "Fee amount does not match");
			    }

			    if (details.FinanceFeeWithTax != this.FeeAmountWithTax) {
				    errors.Add("FeeAmountWithTax", "Fee amount with taxes does not match");
			    }

			    if (details.TotalPaymentAmountWithFees != this.amount) {
				    errors.Add("amount", "Amount does not match what is calculated with fees.");
			    }

			    // With no fee, no invoice line may still point to this payment as its fee. With a
			    // fee, the first line that points to it must exist and match.
			    if (details.FinanceFeeWithTax == decimal.Zero) {
				    if (_invoice.details.Any(d => d.RefFeeInvoicePayment == this)) {
					    errors.Add("", "There should be no invoice details for this payment fee");
				    }
			    }
			    else {
				    if (ForeignCurrency) {
					    errors.Add("", "Foreign Currency Not Allowed With Fees.");
				    }
				    
				    
				    var invDetail = this.Invoice.details.FirstOrDefault(d => d.RefFeeInvoicePayment == this);

				    if (invDetail == null) {
					    errors.Add("", "No invoice found for this tender type's fee");
				    }
				    else {
					    // The fee line's quantity may be 1 or -1. Its price must equal the fee
					    // without tax, its listPrice the absolute value of that fee, and price
					    // plus both tax amounts the fee with tax. Example: a fee of -5.00 needs
					    // price -5.00 and listPrice 5.00.
					    if (Math.Abs(invDetail.qty) != 1) {
						    errors.Add("", "InvoiceDetail qty for fee is wrong");
					    }

					    if (invDetail.price != details.FinanceFeeWithoutTax) {
						    errors.Add("", "Invoice detail price for fee is wrong.");
					    }
					    
					    if (invDetail.listPrice != Math.Abs(details.FinanceFeeWithoutTax)) {
						    errors.Add("", "Invoice detail listPrice for fee is wrong.");
					    }
					    
					    if (invDetail.price + invDetail.taxAmount + invDetail.SecondaryTaxAmount != details.FinanceFeeWithTax) {
						    errors.Add("", "Finance charge with tax does not match.");
					    }
				    }
			    }
		    }
		    

		    // The invoice's own validation runs last and its errors are merged in, so one call
		    // reports payment and invoice problems together.
		    if (!this.Invoice.validate()) {
			    errors.Add(this.Invoice.errors);
		    }

		    return errors;
	    }

	    /// <summary>
	    /// Adds sign rules on top of ValidateForPosting: a credit must not be positive and a
	    /// payment must not be negative, while zero passes either. Example: a credit of 25.00 or a
	    /// payment of -25.00 each add one error. A missing method is reported again here, this time
	    /// against the method field.
	    /// </summary>
	    public ValidationErrors ValidatePaymentOkToProcess() {
		    ValidationErrors vErrors = ValidateForPosting();
		    
		    if (!_method.HasValue)
				vErrors.Add("", "Payment method not set", "method");

		    if (_type == InvoicePaymentType.credit && _amount > decimal.Zero )
			    vErrors.Add("", "Invalid amount, should be < $0.00 for credits");
		    if (_type == InvoicePaymentType.payment && _amount < decimal.Zero )
			    vErrors.Add("", "Invalid amount, should be > $0.00 for payments");
		    
		    return vErrors;
	    }

	    /// <summary>
	    /// Signature capture is allowed only after posting and only once; both failures can be
	    /// reported in the same result.
	    /// </summary>
	    public ValidationErrors ValidatePaymentOkToCaptureSignature() {
		    ValidationErrors vErrors = new ValidationErrors();
		    if (!posted) vErrors.Add("", "Payment is not posted", "posted");

		    if (sigCaptured) vErrors.Add("", "Payment already has a signature");

		    return vErrors;
	    }

	    /// <summary>
	    /// Sets amount from a base without fees and recomputes every fee field. All fee fields are
	    /// cleared first, so a tender without a fee leaves no old values behind. Example: base
	    /// 100.00, with details reporting fee 5.00, fee with tax 6.00 and total 106.00, stores
	    /// those and sets amount to 106.00. Invoice must be attached for the final sync.
	    /// </summary>
	    public void SetPaymentAmountAndFeesFrom(decimal amountWithoutFees) {
		    this.amount = amountWithoutFees;
		    FeeAmount = decimal.Zero;
		    FeeAmountWithTax = decimal.Zero;
		    FeeCoefficient = decimal.Zero;
		    HasFee = false;

		    // The tender's HasFee decides whether installment details are consulted at all; the
		    // details' own HasFee then decides whether amount grows.
		    if (TenderType?.HasFee() == true) {
			    var pricingAndInstallmentDetails = TenderType.GetInstallmentDetails(amountWithoutFees);
			    NumInstallmentMonths = pricingAndInstallmentDetails.NumberOfInstallments;

			    if (pricingAndInstallmentDetails.HasFee) {
					this.amount = pricingAndInstallmentDetails.TotalPaymentAmountWithFees;
				    FeeAmount = pricingAndInstallmentDetails.FinanceFeeWithoutTax;
				    FeeAmountWithTax = pricingAndInstallmentDetails.FinanceFeeWithTax;
				    FeeCoefficient = pricingAndInstallmentDetails.Coefficient.GetValueOrDefault();
				    HasFee = true;
			    }
		    }

		    EnsureInvoiceDetailIsCorrectForThisPayment();
	    }

	    /// <summary>
	    /// Makes the legacy method and card type agree with TenderType before posting, then resyncs
	    /// the fee line; with no TenderType the existing fields stay as they are.
	    /// EffectiveCreditCardType must return a value, because .Value on an empty nullable throws
	    /// InvalidOperationException.
	    /// </summary>
	    public void PrepareForPosting() {
		    if (TenderType == null) return;

		    method = (InvoicePaymentMethodType)TenderType.EffectivePaymentMethodType();
		    creditCardType = (CreditCardHelper.CreditCardType)TenderType.EffectiveCreditCardType().Value;

		    EnsureInvoiceDetailIsCorrectForThisPayment();

		    TenderType.HasFee();

	    }

	    /// <summary>
	    /// Keeps the invoice's fee line for this payment in step with the tender. No tender, or no
	    /// positive FinanceCoefficient, means no fee line: any existing one is removed from the
	    /// collection and deleted, so neither the loaded invoice nor the session keeps it.
	    /// Otherwise a missing line is created through the invoice, and the line is then refreshed
	    /// from this payment.
	    /// </summary>
	    private void EnsureInvoiceDetailIsCorrectForThisPayment() {
			var invoiceDetail = _invoice.details.FirstOrDefault(id => id.RefFeeInvoicePayment == this);
		    if ((TenderType?.FinanceCoefficient ?? decimal.Zero) <= decimal.Zero) {
			    if (invoiceDetail != null) {
				    Invoice.details.Remove(invoiceDetail);
				    invoiceDetail.Delete();
			    }

			    return;
		    }

		    if (invoiceDetail == null) {
			    invoiceDetail = _invoice.AddPaymentFinanceFee(this);
		    }

		    invoiceDetail.SetFromPaymentAsFee(this, true);

	    }
		
	    /// <summary>
	    /// Validates the payment and the whole invoice together and throws
	    /// ValidationFailedException carrying all errors if there are any, so nothing below runs on
	    /// invalid input. Balance effects come next, then the posted stamp; the invoice check runs
	    /// last, so it sees this payment already marked posted.
	    /// </summary>
	    public void Post() {
		    var validationErrors = ValidateForPosting();
		    
		    //Double Check Invoice & Fix Accounting...
		    validationErrors.Add(Invoice.ValidateForPosting(false));
		    
		    if (validationErrors.Count() > 0) {
			    throw new ValidationFailedException(validationErrors);
		    }

		    
		    //CHeck Store Cridet & Use it
		    if (_method == InvoicePaymentMethodType.storeCredit) {
			    Invoice.customer.PostCreditFrom(this);
		    }
		    
		    if (_method == InvoicePaymentMethodType.giftCertificate) {
				// The gift card service is chosen by GiftCertificateTypeId from the factory
				// resolved through ServiceLocator, and is then handed this payment through
				// PostFrom.
				var gc = ServiceLocator.Resolve<IGiftCardServiceFactory>().GetService(GiftCertificateTypeId);
				
			    gc.PostFrom(this);
		    }
		    
		    if (RefInvoice != null) {
			    RefInvoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"Invoice is referenced by posted payment on invoice {Invoice.invoiceNumber} for {this.amount}"); 
		    }
		    

		    postedDate = DateTime.Now;
		    posted = true;
		    
		    Invoice.CheckAndPostInvoice(false);

	    }

	    /// <summary>
	    /// Clears posted, marks the payment voided and undoes balance effects. Gift reversal goes
	    /// through the linked GiftCertificate object and is skipped when none is linked; store
	    /// credit goes through the invoice's customer. postedDate is kept, which is what lets
	    /// Unvoid restore the payment later.
	    /// </summary>
	    public void Void() {
		    posted = false;
		    isVoided = true;
		    
		    if (RefInvoice != null) {
			    RefInvoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"Invoice is referenced by voided payment on invoice {Invoice.invoiceNumber} for {this.amount}"); 
		    }
		    
		    if (_method == InvoicePaymentMethodType.giftCertificate && _giftCertificate != null) {
			    _giftCertificate.VoidFrom(this);
		    }
		    
		    if (_method == InvoicePaymentMethodType.storeCredit) {
			    Invoice.customer.VoidFrom(this);
		    }
	    }

	    /// <summary>
	    /// Restores a voided payment that had been posted, returning early unless isVoided is set
	    /// and postedDate is later than DateTime.MinValue. It then reapplies balances: the gift
	    /// card service is called only when a GiftCertificate object is linked, as in Void, and
	    /// store credit is posted again through the customer.
	    /// </summary>
	    public void Unvoid() {
		    if (!isVoided || _postedDate <= DateTime.MinValue) {
			    return;
		    }

		    isVoided = false;
		    posted = true;

		    if (_method == InvoicePaymentMethodType.giftCertificate && _giftCertificate != null) {
			    ServiceLocator.Resolve<IGiftCardServiceFactory>().GetService(GiftCertificateTypeId).PostFrom(this);
		    }

		    if (_method == InvoicePaymentMethodType.storeCredit) {
			    Invoice.customer.PostCreditFrom(this);
		    }
	    }

	    /// <summary>
	    /// Packs the stored card fields into a manual-entry DTO; CardType is always Credit,
	    /// whatever method or creditCardType say.
	    /// </summary>
	    public ManualCardDataDTO GetCardData() {
		    return new ManualCardDataDTO {
			    
				AccountNumber = this.ccpCreditCardNumber,
				CardType = CardType.Credit,
			    ExpirationMonth = ccpCreditCardExpMonth,
			    ExpirationYear = ccpCreditCardExpYear,
			    Cvv = ccpCVV
		    };
	    }

	    /// <summary>
	    /// Translates the Charm method enum member by member; any value without a case throws
	    /// ArgumentOutOfRangeException instead of being mapped by number.
	    /// </summary>
	    public static InvoicePaymentMethodType From(CharmPaymentMethodType otype) {
		    switch (otype) {
			    case CharmPaymentMethodType.cash:
				    return InvoicePaymentMethodType.cash;
			    case CharmPaymentMethodType.check:
				    return InvoicePaymentMethodType.check;
			    case CharmPaymentMethodType.debitCard:
				    return InvoicePaymentMethodType.debitCard;
			    case CharmPaymentMethodType.creditCard:
				    return InvoicePaymentMethodType.creditCard;
			    case CharmPaymentMethodType.giftCertificate:
				    return InvoicePaymentMethodType.giftCertificate;
			    case CharmPaymentMethodType.other:
				    return InvoicePaymentMethodType.other;
			    case CharmPaymentMethodType.storeCredit:
				    return InvoicePaymentMethodType.storeCredit;
			    case CharmPaymentMethodType.externalVoucher:
				    return InvoicePaymentMethodType.externalVoucher;
			    case CharmPaymentMethodType.creditNote:
				    return InvoicePaymentMethodType.creditNote;
			    default:
				    throw new ArgumentOutOfRangeException("otype", otype, null);
		    }
	    }

	    /// <summary>
	    /// Null stays null, each known brand maps to the member of the same name, and an unmapped
	    /// brand throws.
	    /// </summary>
	    public static CreditCardHelper.CreditCardType? From(Galtefen.Charm.Objects.Global.CreditCardType? originalCreditCardType) {
		    if (!originalCreditCardType.HasValue) {
			    return null;
		    }

		    switch (originalCreditCardType.Value) {
			    
				case Galtefen.Charm.Objects.Global.CreditCardType.unknown:
				    return CreditCardHelper.CreditCardType.unknown;
			    case Galtefen.Charm.Objects.Global.CreditCardType.masterCard:
				    return CreditCardHelper.CreditCardType.masterCard;
			    case Galtefen.Charm.Objects.Global.CreditCardType.visa:
				    return CreditCardHelper.CreditCardType.visa;
			    case Galtefen.Charm.Objects.Global.CreditCardType.amex:
				    return CreditCardHelper.CreditCardType.amex;
			    case Galtefen.Charm.Objects.Global.CreditCardType.discover:
				    return CreditCardHelper.CreditCardType.discover;
			    case Galtefen.Charm.Objects.Global.CreditCardType.dinersClub:
				    return CreditCardHelper.CreditCardType.dinersClub;
			    case Galtefen.Charm.Objects.Global.CreditCardType.clave:
				    return CreditCardHelper.CreditCardType.clave;
			    default:
				    throw new ArgumentOutOfRangeException();
		    }
	    }

	    /// <summary>
	    /// Display name for the gateway in category strings; a null Gateway gives lowercase
	    /// unknown, while an undefined numeric value gives Unknown.
	    /// </summary>
	    private string GetProcessorName() {
		    if (Gateway != null)
			    switch (Gateway.Value) {

				    case ProcessingGatetway.None:
					    return "None / External";
				    case ProcessingGatetway.PaywarePC:
					    return "PaywarePC";
				    case ProcessingGatetway.ProfitPoint:
					    return "Clutch";
				    case ProcessingGatetway.VerifonePoint:
					    return "Verifone Point";
				    default:
					    return "Unknown";
			    }

		    return "unknown";
	    }

	    /// <summary>
	    /// Short brand name for category strings; an undefined value throws, which makes
	    /// UpdateCategory throw for such a credit card payment.
	    /// </summary>
	    private string GetCardTypeName() {
		    switch (_creditCardType) {
			    case CreditCardHelper.CreditCardType.unknown:
				    return "Unknown";
			    case CreditCardHelper.CreditCardType.masterCard:
				    return "Mastercard";
			    case CreditCardHelper.CreditCardType.visa:
				    return "Visa";
			    case CreditCardHelper.CreditCardType.amex:
				    return "Amex";
			    case CreditCardHelper.CreditCardType.discover:
				    return "Discover";
			    case CreditCardHelper.CreditCardType.dinersClub:
				    return "Diners";

			    case CreditCardHelper.CreditCardType.clave:
				    return "Clave";
			    default:
				    throw new ArgumentOutOfRangeException();
		    }
	    }

	    /// <summary>
	    /// Writes paymentCategory from method. Example: creditCard through PaywarePC with visa
	    /// gives credit_debit.PaywarePC.Visa, and with no gateway credit_debit.unknown.Visa. The
	    /// five listed non-card methods leave the category untouched, a null method does nothing,
	    /// and ECommerce, having no case, throws ArgumentOutOfRangeException.
	    /// </summary>
	    public void UpdateCategory() {
		    if (method != null) {
			    switch (method.Value) {
				    
				    case InvoicePaymentMethodType.cash:
					    paymentCategory = "cash_check.cash";
					    break;
				    case InvoicePaymentMethodType.check:
					    paymentCategory = "cash_check.check";
					    break;
				    case InvoicePaymentMethodType.debitCard:
					    paymentCategory = "credit_debit.debit" ;
					    break;
				    case InvoicePaymentMethodType.creditCard:
					    paymentCategory = "credit_debit." + GetProcessorName() + "." + GetCardTypeName();
					    break;
				    case InvoicePaymentMethodType.giftCertificate:
				    case InvoicePaymentMethodType.other:
				    case InvoicePaymentMethodType.storeCredit:
				    case InvoicePaymentMethodType.externalVoucher:
				    case InvoicePaymentMethodType.creditNote:
					    break;
				    default:
					    throw new ArgumentOutOfRangeException();
			    }
			   

		    }
	    }

	    /// <summary>
	    /// Overwrites method, sub-type, card type and tender together and writes before and after
	    /// entries to the invoice log. Unlike ChangeTenderTypeTo it derives nothing, so the four
	    /// values are taken as given. newTenderType must not be null, because the second log entry
	    /// reads its Title.
	    /// </summary>
	    public void ChangeTypeTo(
		    InvoicePaymentMethodType invoicePaymentMethodType, 
		    OtherPaymentType otherPaymentType, 
		    CreditCardHelper.CreditCardType newCreditCardType,
		    TenderType newTenderType) {
		    
		    _invoice.logEntries.Add(new InvoiceLog(Session) {
			    dateTime = DateTime.Now,
			    invoice = _invoice,
			    type = InvoiceLog.LogEntryType.letInfo,
			    message = $"Changed Payment Type From {method} / {(otherType == null ? "none" : otherType.description)} / {creditCardType} / {(TenderType == null ? "None" : TenderType.Title)} "
		    });
		    
		    method = invoicePaymentMethodType;
		    otherType = otherPaymentType;
		    creditCardType = newCreditCardType;
		    this.TenderType = newTenderType;

		    _invoice.logEntries.Add(new InvoiceLog(Session) {
			    dateTime = DateTime.Now,
			    invoice = _invoice,
			    type = InvoiceLog.LogEntryType.letInfo,
			    message = $"To {method} / {(otherType == null ? "none" : otherType.description)} / {creditCardType} / {newTenderType.Title} "
		    });
		    
	    }

		/// <summary>
		/// Switches to a new tender and derives method, card type and sub-type from its payment
		/// hierarchy, logging the change twice before and once after. The transaction id and card
		/// number are always replaced, so leaving out newTransactionCode clears the stored id.
		/// newTenderType must not be null, because GetPaymentHierarchy is called on it.
		/// </summary>
		public void ChangeTenderTypeTo(TenderType newTenderType, string CardNumber, string newTransactionCode = null) {
			_invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "TenderType Changing From " + this.TenderType?.Title + " to " + newTenderType?.Title + ".");

			_invoice.logEntries.Add(new InvoiceLog(Session) {
			    dateTime = DateTime.Now,
			    invoice = _invoice,
			    type = InvoiceLog.LogEntryType.letInfo,
			    message = $"Changed Payment Type From {method} / {(otherType == null ? "none" : otherType.description)} / {creditCardType} / {(this.TenderType == null ? "None" : this.TenderType.Title)} "
		    });

			var existingType = newTenderType.GetPaymentHierarchy();

			this.TenderType = newTenderType;

			method = From(existingType.SystemPaymentType);
			// A hierarchy without a card type yields null, which GetValueOrDefault turns into the
			// card type enum's zero value.
			creditCardType = From(existingType.CardType).GetValueOrDefault();
			ccpProcessorTransactionId = newTransactionCode;
			ccpCreditCardNumber = CardNumber;

			// Only the other method keeps a sub-type, looked up by a description equal to the
			// hierarchy's SubType; with no match it stays null.
			if (method == InvoicePaymentMethodType.other) {
				otherType = Session.Query<OtherPaymentType>().FirstOrDefault(o => o.description == existingType.SubType);
			}
			else {
				otherType = null;
			}

			_invoice.logEntries.Add(new InvoiceLog(Session){
				dateTime = DateTime.Now,
				invoice = _invoice,
				type = InvoiceLog.LogEntryType.letInfo,
				message = $"To {method} / {(otherType == null ? "none" : otherType.description)} / {creditCardType} / {newTenderType.Title} "
			});
			
		}

		/// <summary>
		/// Logs the old and new code before overwriting, so the previous id can still be read from
		/// the invoice log.
		/// </summary>
		public void ChangeTransactionCodeTo(string newCode) {
			_invoice.logEntries.Add(new InvoiceLog(Session) {
				dateTime = DateTime.Now,
				invoice = _invoice,
				type = InvoiceLog.LogEntryType.letInfo,
				message = "Code changed from " + ccpProcessorTransactionId + " to " + newCode
			});

			ccpProcessorTransactionId = newCode;
		}

		/// <summary>
		/// Foreign payments report their own code; all others use the currency code of the
		/// ICharmCultureInfo resolved through ServiceLocator.
		/// </summary>
		public string GetPaymentCurrency() {
			if (ForeignCurrency) {
				return ForeignCurrencyCode;
			}

			return ServiceLocator.Resolve<ICharmCultureInfo>().CurrencyCode;
		}
	    
	    
	    /// <summary>
	    /// Allows a receipt only for a tender that opts in. An empty filter allows any currency;
	    /// otherwise the filter must contain the payment currency, ignoring case. Example: filter
	    /// usd,eur with currency EUR passes, because both are upper-cased and tested as a
	    /// substring.
	    /// </summary>
	    public bool CanGeneratePaymentReceipt() {
		    if (_tenderType == null)
			    return false;

		    if (_tenderType.ProducesPaymentReceipt == false)
			    return false;

		    if (string.IsNullOrWhiteSpace(_tenderType.ProducesPaymentReceiptCurrencyFilter))
			    return true;

		    return _tenderType.ProducesPaymentReceiptCurrencyFilter.ToUpper().Contains(GetPaymentCurrency().ToUpper());

	    }

		/// <summary>
		/// Flattens the payment into the replication DTO. Its own fields are copied as stored,
		/// dates pass through AsRepV3DateTime, and related objects appear only as ids, with the
		/// tender also adding its code, fiscal code, title and full path. Every reference is
		/// null-checked; only the masked card number is exported, and a null NumInstallmentMonths
		/// becomes 0.
		/// </summary>
		public StoreTransactionPaymentDto AsCharmObject() {
            var charmDto = new StoreTransactionPaymentDto {
                Gid = gid,
                ForeignCurrency = _foreignCurrency,
                ForeignCurrencyCode = _foreignCurrencyCode,
                ForeignCurrencyAmount = _foreignCurrencyAmount,
                ForeignCurrencyExchangeRate = _foreignCurrencyExchangeRate,
                Posted = _posted,
                IsVoided = _isVoided,
                SigCaptured = _sigCaptured,
                Processed = _processed,
                Type = (Galtefen.Charm.Objects.Invoices.InvoicePayment.InvoicePaymentType)_type,
                Method = (Galtefen.Charm.Objects.Invoices.InvoicePayment.InvoicePaymentMethodType?)_method,
                CreditCardType = (Galtefen.Charm.Objects.Global.CreditCardType)_creditCardType,
                CcpProcessorTransactionId = _ccpProcessorTransactionId,
                CcpApprovalCode = _ccpApprovalCode,
                CcpSwiped = _ccpSwiped,
                CcpProcessorResponseData= _ccpProcessorResponseData,
                CpAmountTendered = _cpAmountTendered,
                CpChangeDue= _cpChangeDue,
                Amount = _amount,
                PostedDate = _postedDate.AsRepV3DateTime(),
                GiftCertificateNumber = _giftCertificateNumber,
                GiftCertificatePin = _giftCertificatePIN,
                GiftCertificatePaymentApprovalCode = _giftCertificatePaymentApprovalCode,
                GiftCertificatePaymentTransactionCode = _giftCertificatePaymentTransactionCode,
                GiftCertificatePaymentRemainingBalance  = _giftCertificatePaymentRemainingBalance,
                GiftCertificatePaymentApprovalMessage = _giftCertificatePaymentApprovalMessage,
                PaymentCategory = _paymentCategory,
                GatewayProcessDateTime = _gatewayProcessDateTime.AsRepV3DateTime(),
                GatewayVoided = _gatewayVoided,
                GatewayVoidedDateTime = _gatewayVoidedDateTime.AsRepV3DateTime(),
                GatewayVoidedCode = _gatewayVoidedCode,
                GatewayVoidRawResults = _gatewayVoidRawResults,
                CheckNumber = _checkNumber,
                BankName = _bankName,
                FiscalIdLayaway = _FiscalIdLayaway,
                FiscalIdLayawayGenDate = _FiscalIdLayawayGenDate,
                FiscalDocumentNumberLayaway = _FiscalDocumentNumberLayaway,
                IsReportedToMallAsLW = _IsReportedToMallAsLW,
                ControlNumberAsLW = _controlNumberAsLW,
                HasFee = _hasFee,
                FeeCoefficient = FeeCoefficient,
                FeeAmount = _feeAmount,
                FeeAmountWithTax = _feeAmountWithTax,
                NumInstallmentMonths = _numInstallmentMonths.GetValueOrDefault(),
                ModifiedTime = modifiedTime.AsRepV3DateTime(),
                CreatedTime = createdTime.AsRepV3DateTime(),
                Comments = comments,
                ModifiedByMasterId = modifiedBy?.id,
                CreatedByMasterId = createdBy?.id,
                GiftCertificateMasterId = giftCertifiate?.id,
                GiftCertificateType = (int)this.GiftCertificateTypeId,
                CcpCreditCardNumberMasked = ccpCreditCardNumberOnlyLast4digits,
                CustomerCreditLogMasterId = creditLog?.id,
                MasterId = id,
                OtherPaymentTypeMasterId = otherType?.id,
                ProcessingGateway = (int?) Gateway,
                RefInvoiceMasterId = RefInvoice?.id,
                TenderTypeMasterId = TenderType?.id,
				ReferencedTenderTypeCode = TenderType?.Code,
                ReferencedTenderTypeFiscalCode = TenderType?.FiscalCode,
                ReferencedTenderTypeTitle = TenderType?.Title,
                ReferencesTenderTypeFullPath = TenderType?.FullPathName,
                LinkedPaymentMasterId = LinkedPaymentMaster?.id,
                LinkedPaymentRefType = LinkedPaymentRefType,
            };

			return charmDto;
		}
		
		/// <summary>
		/// Explicit implementation for IRepV3EntityReplicatedToSlave; returns the same DTO typed as
		/// object.
		/// </summary>
		object IRepV3EntityReplicatedToSlave.AsCharmObject() {
			return AsCharmObject();
		}

		/// <summary>
		/// Builds a new payment in the given session from the payment argument, not from this
		/// instance, and gives it a fresh gid. Related objects are shared by reference, not
		/// duplicated. Invoice, creditLog, images and the linked payment fields are not copied, so
		/// the copy belongs to no invoice until one is assigned.
		/// </summary>
		public InvoicePayment CopyPayment(Session sesion, InvoicePayment payment) {
		    var newPayment = new InvoicePayment(sesion) {
				gid = Guid.NewGuid(),
				amount = payment.amount ,
				comments = payment.comments ,
				type = payment.type   ,
				method = payment.method   ,
				creditCardType = payment.creditCardType   ,
				ccpApprovalCode = payment.ccpApprovalCode   ,
				ccpSwiped = payment.ccpSwiped   ,
				ccpCreditCardNumberOnlyLast4digits = payment.ccpCreditCardNumberOnlyLast4digits ,
				ccpCreditCardNumber = payment.ccpCreditCardNumber  ,
				ccpCreditCardExpMonth = payment.ccpCreditCardExpMonth   ,
				ccpCreditCardExpYear = payment.ccpCreditCardExpYear   ,
				cpAmountTendered = payment.cpAmountTendered   ,
				cpChangeDue = payment.cpChangeDue   ,
				ccpProcessorTransactionId = payment.ccpProcessorTransactionId  ,
				postedDate = payment.postedDate   ,
				ccpProcessorResponseData = payment.ccpProcessorResponseData   ,
				otherType = payment.otherType ,
				posted = payment.posted   ,
				ccpCardHolderName = payment.ccpCardHolderName   ,
				replicatedTime = payment.replicatedTime  ,
				sigCaptured = payment.sigCaptured   ,
				processed = payment.processed   ,
				ccpCVV = payment.ccpCVV   ,
				ccpTraceCode = payment.ccpTraceCode   ,
				ccpAvsCheckCode = payment.ccpAvsCheckCode ,
				ccpNetworkId = payment.ccpNetworkId   ,
				ccpCvvCheckCode = payment.ccpCvvCheckCode  ,
				giftCertifiate = payment.giftCertifiate ,
				GiftCertificateTypeId = payment.GiftCertificateTypeId,
				GiftCertificateNumber = payment.GiftCertificateNumber,
				GiftCertificatePIN = payment.GiftCertificatePIN ,
				GiftCertificatePaymentApprovalCode = payment.GiftCertificatePaymentApprovalCode,
				GiftCertificatePaymentApprovalMessage = payment.GiftCertificatePaymentApprovalMessage,
				GiftCertificatePaymentTransactionCode = payment.GiftCertificatePaymentTransactionCode,
				GiftCertificatePaymentRemainingBalance = payment.GiftCertificatePaymentRemainingBalance,
				ccpEntryMode = payment.ccpEntryMode,
				paymentCategory = payment.paymentCategory   ,
				Gateway = payment.Gateway ,
				GatewayProcessDateTime = payment.GatewayProcessDateTime ,
				GatewayVoided = payment.GatewayVoided ,
				GatewayVoidedDateTime = payment.GatewayVoidedDateTime ,
				GatewayVoidedCode = payment.GatewayVoidedCode  ,
				GatewayVoidRawResults = payment.GatewayVoidRawResults  ,
				ccpProcessorClientTransactionId = payment.ccpProcessorClientTransactionId  ,
				ForeignCurrency = payment.ForeignCurrency   ,
				ForeignCurrencyCode = payment.ForeignCurrencyCode   ,
				ForeignCurrencyAmount = payment.ForeignCurrencyAmount  ,
				ForeignCurrencyExchangeRate = payment.ForeignCurrencyExchangeRate  ,
				CheckNumber = payment.CheckNumber   ,
				BankName = payment.BankName   ,
				TenderType = payment.TenderType ,
				isVoided = payment.isVoided ,
				RefInvoice = payment.RefInvoice ,
				FiscalIdLayaway = payment.FiscalIdLayaway ,
				FiscalIdLayawayGenDate = payment.FiscalIdLayawayGenDate ,
				FiscalDocumentNumberLayaway = payment.FiscalDocumentNumberLayaway   ,
				IsReportedToMallAsLW = payment.IsReportedToMallAsLW  ,
				controlNumberAsLW = payment.controlNumberAsLW   ,
				HasFee = payment.HasFee   ,
				FeeCoefficient = payment.FeeCoefficient   ,
				FeeAmount = payment.FeeAmount   ,
				FeeAmountWithTax = payment.FeeAmountWithTax  ,
				NumInstallmentMonths = payment.NumInstallmentMonths ,
				authorizationNumberAsLW = payment.authorizationNumberAsLW ,
				IsReportedToUltraAsLW = payment.IsReportedToUltraAsLW 
			};
		    
		    return newPayment;
	    }

        /// <summary>
        /// Class-wide NLog logger; OnSaving uses it to record failures while deriving the tender
        /// type.
        /// </summary>
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
    }
}
