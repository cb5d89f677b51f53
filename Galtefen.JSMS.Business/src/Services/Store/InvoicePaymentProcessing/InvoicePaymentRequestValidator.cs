/*
 * Holds the state of one payment selection for one invoice and builds the
 * InvoicePaymentProcessRequestDto that is later queued for processing. BeginPaymentSelection must
 * be called first: it stores the invoice and creates Request, which every later method reads or
 * changes. SelectionTypeChosen sets how the request will be processed. The Validate methods check
 * entered values against Request and system settings and return the first problem found, or null.
 * RequestProcessed swaps in the processed copy. Visibility and display flags are read from
 * settings on each call, each with its own default.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;

namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing
{
    public class InvoicePaymentRequestValidator
    {
        /// <summary>
        /// Set only by BeginPaymentSelection, so IsCustomerPayment, HasCustomer and
        /// ValidatePaymentAmount depend on that call having happened.
        /// </summary>
        private Invoice _invoice;
        private readonly ISettingsCoordinator _settings;

        /// <summary>
        /// These codes are public so callers can tell which rule a returned ValidationError came
        /// from.
        /// </summary>
        public const string ValErrorCashReceived_AmountLessThanPayment = "VCR001";
        public const string ValErrorCashReceived_AmountLessThanZero = "VCR002";
        public const string ValErrorCashReceived_AmountNotEqualToCredit = "VCR003";

        public const string ValErrorExternalCreditPayment_TransactionCodeRequred = "VECP001";
        public const string ValErrorExternalCreditPayment_AuthorizationCodeRequired = "VECP002";
        public const string ValErrorExternalVoucherPayment_TransactionCodeRequired = "VEVP001";

        /// <summary>
        /// Replaced as a whole by BeginPaymentSelection and by RequestProcessed; the other methods
        /// mutate it in place.
        /// </summary>
        public InvoicePaymentProcessRequestDto Request { get; set; }

        public bool DontShowPaymentProcessedScreen =>
            _settings.system.getSettingAsBool("system.invoice.dontshowpaymentprocessed", false);

        public InvoicePaymentRequestValidator(ISettingsCoordinator settings)
        {
            _settings = settings;
        }

        public ValidationErrors BeginPaymentSelection(Invoice invoice)
        {
            _invoice = invoice;
            var errors = new ValidationErrors();

            // The sign of the balance picks the request type. A balance of 25.00 gives a Capture
            // of 25.00. A balance of -10.00 gives a Credit whose Amount stays -10.00. A zero
            // balance counts as Capture.
            Request = new InvoicePaymentProcessRequestDto()
            {
                InvoiceId = invoice.id,
                CaptureSignature = false,
                Amount = _invoice.balance,
                RequestType =
                    _invoice.balance >= 0 ? RequestTypeEnum.Capture : RequestTypeEnum.Credit
            };

            return errors;
        }

        /// <summary>
        /// Every listed setting defaults to visible when unset. Types not listed, such as
        /// ExternalDebitCard, fall to the default case and are hidden.
        /// </summary>
        public bool PaymentTypeVisible(PaymentSelectionType pType)
        {
            switch (pType)
            {
                case PaymentSelectionType.Terminal:
                    // Terminal visibility follows the terminals-enabled setting rather than an
                    // acceptpaymentmethodtype key.
                    return AreTerminalsEnabled();
                case PaymentSelectionType.CreditCard:
                    return _settings.system.getSettingAsBool("system.invoice.acceptpaymentmethodtype.credit", defaultValue:true);
                case PaymentSelectionType.Check:
                    return _settings.system.getSettingAsBool("system.invoice.acceptpaymentmethodtype.check", defaultValue:true); 
                case PaymentSelectionType.StoreCredit:
                    return _settings.system.getSettingAsBool("system.invoice.acceptpaymentmethodtype.storecredit", defaultValue:true); 
                case PaymentSelectionType.Cash:
                    return _settings.system.getSettingAsBool("system.invoice.acceptpaymentmethodtype.cash", defaultValue:true);
                case PaymentSelectionType.GiftCard:
                    return _settings.system.getSettingAsBool("system.invoice.acceptpaymentmethodtype.gift", defaultValue:true);
                case PaymentSelectionType.Other:
                    return _settings.system.getSettingAsBool("system.invoice.acceptpaymentmethodtype.other", defaultValue:true);
                case PaymentSelectionType.Debit:
                    return _settings.system.getSettingAsBool("system.invoice.acceptpaymentmethodtype.debit", defaultValue:true);
                case PaymentSelectionType.ExternalCreditCard:
                    // ExternalCreditCard reads the same key as CreditCard, so one setting shows or
                    // hides both.
                    return _settings.system.getSettingAsBool("system.invoice.acceptpaymentmethodtype.credit", defaultValue: true);
                case PaymentSelectionType.Voucher:
                    return _settings.system.getSettingAsBool("system.invoice.acceptpaymentmethodtype.externalvoucher", defaultValue: true);

                default:
                    return false;
            }
        }

        public bool IsCustomerPayment()
        {
            return _invoice.invoiceType == Invoice.InvoiceType.CustomerPayment;
        }

        public bool HasCustomer()
        {
            return _invoice.customer != null;
        }

        public bool AreTerminalsEnabled()
        {
            return _settings.system.getSettingAsBool("cci.paywareInterface.terminalsEnabled", defaultValue:true);
        }

        public bool CaptureSignatureForNonTerminalPayments()
        {
            return _settings.system.getSettingAsBool("system.verifonepoint.capturesignaturefornoncreditpayments", defaultValue:false);
        }

        ///  <summary>
        ///     True when we are using an external service to process credit cards
        ///  </summary>
        public bool UsingExternalCCProcessing()
        {
            return _settings.system.getSettingAsBool(Constants.SettingKeys.skExternalCCProcess, false);
        }

        public ValidationErrors ValidatePaymentAmount(decimal amountToValidate)
        {
            // The amount rules live on the invoice itself; this only forwards the call.
            return _invoice.ValidatePaymentAmount(amountToValidate);
        }

        /// <summary>
        /// Returns the first failing rule, or null when the amount is accepted. For a Capture of
        /// 20.00: 25.00 passes, 15.00 gives VCR001, and -5.00 gives VCR002, because the negative
        /// check runs first. For a Credit, the received amount must equal Request.Amount exactly,
        /// sign included.
        /// </summary>
        public ValidationError ValidateCashReceived(decimal cashReceivedAmount)
        {
            var errors = new ValidationErrors();

            if (Request.RequestType == RequestTypeEnum.Capture)
            {
                if (cashReceivedAmount < 0.00M)
                {
                    return new ValidationError(ValErrorCashReceived_AmountLessThanZero,
                        "Amount is less than 0");
                }

                if (cashReceivedAmount < Request.Amount)
                {
                    return new ValidationError(ValErrorCashReceived_AmountLessThanPayment,
                        "Amount is less than payment");
                }
            }

            if (Request.RequestType == RequestTypeEnum.Credit)
            {
                if (cashReceivedAmount != Request.Amount)
                {
                    return new ValidationError(ValErrorCashReceived_AmountNotEqualToCredit,
                        "Amount not equal to credit amount");
                }
            }

            return null;
        }

        public bool ShowTransactionCodeForExternalCreditCard
        {
            get => _settings.system.getSettingAsBool("system.invoice.showtransactioncodeforexternalcreditcard",
                defaultValue: true);
        }

        public bool ShowAuthorizationCodeForExternalCreditCard
        {
            get => _settings.system.getSettingAsBool("system.invoice.showauthorizationcodeforexternalcreditcard", defaultValue:false);
        }

        /// <summary>
        /// A code is demanded only when its require setting and its show setting are both on, so a
        /// hidden field never blocks payment. The transaction check runs first, so when both codes
        /// are missing only VECP001 comes back.
        /// </summary>
        public ValidationError ValidateExternalCreditPayment()
        {

            if (string.IsNullOrWhiteSpace(Request.ExtCreditCardTransactionNumber))
            {
                if (_settings.system.getSettingAsBool("system.invoice.requiretransactioncodeforexternalcreditcard", defaultValue: false) &&
                    ShowTransactionCodeForExternalCreditCard)
                {
                    return new ValidationError(ValErrorExternalCreditPayment_TransactionCodeRequred,
                        "Transaction code is required");
                }
            }

            if (string.IsNullOrWhiteSpace(Request.ExtCreditCardAuthorizationNumber))
            {
                if (_settings.system.getSettingAsBool("system.invoice.requireauthorizationcodeforexternalcreditcard", defaultValue: false) &&
                    ShowAuthorizationCodeForExternalCreditCard)
                {
                    return new ValidationError(ValErrorExternalCreditPayment_AuthorizationCodeRequired, "Authorization code is required");
                }
            }

            return null;
        }

        public ValidationError ValidateExternalVoucherPayment()
        {
            // Unlike external credit cards, a voucher always needs a transaction code, whatever
            // the settings say.
            if (string.IsNullOrWhiteSpace(Request.ExtVoucherTransactionNumber))
            {
                return new ValidationError(ValErrorExternalVoucherPayment_TransactionCodeRequired,
                    "Transaction code is required");
            }


            return null;

        }



        public ValidationErrors SelectionTypeChosen(PaymentSelectionType selectionType)
        {
            var errors = new ValidationErrors();

            // These defaults are reset on every call, so switching from Terminal to Cash clears
            // signature capture and terminal processing. The Terminal case leaves MethodType as it
            // was.
            Request.ProcessMethodType = ProcessMethodTypeEnum.Internal;
            Request.CaptureSignature = false;

            switch (selectionType)
            {
                case PaymentSelectionType.Terminal:
                    Request.ProcessMethodType = ProcessMethodTypeEnum.Terminal;
                    Request.CaptureSignature = true;
                    break; 
                case PaymentSelectionType.Cash:
                    Request.MethodType = InvoicePayment.InvoicePaymentMethodType.cash;
                    Request.ProcessMethodType = ProcessMethodTypeEnum.Internal;
                    break;
                case PaymentSelectionType.Other:
                    Request.MethodType = InvoicePayment.InvoicePaymentMethodType.other;
                    Request.ProcessMethodType = ProcessMethodTypeEnum.Internal;
                    break;
                case PaymentSelectionType.ExternalCreditCard:
                    Request.MethodType = InvoicePayment.InvoicePaymentMethodType.creditCard;
                    Request.ProcessMethodType = ProcessMethodTypeEnum.Internal;
                    break;
                case PaymentSelectionType.ExternalDebitCard:
                    Request.MethodType = InvoicePayment.InvoicePaymentMethodType.debitCard;
                    Request.ProcessMethodType = ProcessMethodTypeEnum.Internal;
                    break;
                case PaymentSelectionType.Voucher:
                    Request.MethodType = InvoicePayment.InvoicePaymentMethodType.externalVoucher;
                    Request.ProcessMethodType = ProcessMethodTypeEnum.Internal;
                    break;
                case PaymentSelectionType.GiftCard:
                    Request.MethodType = InvoicePayment.InvoicePaymentMethodType.giftCertificate;
                    Request.ProcessMethodType = ProcessMethodTypeEnum.Internal;
                    // A fresh GiftCardPaymentInfo is created each time gift card is chosen, which
                    // discards any card details entered earlier.
                    Request.GiftCardPaymentInfo = new GiftCardPaymentInfo();
                    break;
                default:
                    // CreditCard, Check, StoreCredit and Debit have no case here and land on this
                    // error, even though ProcessMethodType was already reset to Internal above.
                    errors.Add("INVALIDTYPE","Invalid selection type");
                    break;
            }
            return errors;

        }

        public ValidationError ValidateReadyToBeSent()
        {
            // Only requests that capture a signature, which SelectionTypeChosen sets for Terminal,
            // need a terminal; a TerminalId of 0 means none was chosen.
            if (Request.CaptureSignature)
            {
                if (Request.TerminalId == 0)
                {
                    return new ValidationError("NOTERMINAL","Terminal Needs to Be Selected");
                }
            }

            return null;
        }

        public void RequestProcessed(InvoicePaymentProcessRequestDto processedRequest)
        {
            // Later reads of Request see the processed copy's outcome instead of the request as it
            // was built.
            Request = processedRequest;
        }
    }

    public class PaymentInvoiceImpact
    {
        public bool FeeCharged { get; set; }
        public decimal PreviousInvoiceTotal { get; set; }
        public decimal NewInvoiceTotal { get; set; }
        public decimal Fee { get; set; }
        public decimal? FeePct { get; set; }
        public decimal NewPaymentAmount { get; set; }
    }
}
