/*
 * View model for the cash tender step of a PaymentWizard. The constructor checks the wizard's
 * request and sets the payment amount in the request's currency. When the SAP Ultra mall setting
 * is on, it also writes the cash tender type into the request. After construction, each change to
 * CashReceived runs CashReceivedIsValid, which sets HasError, ChangeDue, the converted change text
 * and CanAccept. Accept then copies the tendered amount, change and signature choice back into the
 * wizard's request. Property setters raise PropertyChanged only on a real change.
 */
namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model;
using Annotations;
using Galtefen.JSMS.Business.DataAccess.Repositories;
using Ninject;
using Galtefen.CharmSysCloud.Dto;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;
using Properties;

public class CashPaymentNewViewModel : BasePaymentViewModel, INotifyPropertyChanged
{
    /// <summary>
    /// Opened only in the Ultra branches of the constructor and disposed right after the
    /// tender-type lookup.
    /// </summary>
    private readonly UnitOfWork _uow;
    private IPaymentWizard _paymentWizard;
    private ISystemSettingsManager _settingsManager;
    private decimal _cashReceived;
    private decimal _changeDue;
    private string _changeDueOriginal;
    private bool _captureSignatureInTerminal;
    private bool _isCaptureSignalInTerminalVisible;
    private bool _isCashDrawersButtonVisible;
    /// <summary>
    /// Set at the end of the constructor. Until then the CashReceived setter skips validation, so
    /// the constructor's own assignments leave HasError false and ChangeDue at 0.
    /// </summary>
    private readonly bool _isInitialized;
    private bool _changeDueVisible;
    private bool _changeDueOriginalVisible;
    private string _amountReceivedText;
    private bool _cashReceivedIsReadOnly;
    private string _cashReceivedErrorText;
    private bool _hasError;
    private bool _canAccept;
    /// <summary>
    /// Read from the SAP Ultra mall setting. It gates the tender-type lookup and the 250 USD limit
    /// in CashReceivedIsValid.
    /// </summary>
    private bool _isUltra;
    private ITenderTypeService _tenderTypeService;

    [Inject]
    public CashPaymentNewViewModel(IPaymentWizard paymentWizard, ISystemSettingsManager settingsManager, 
        ITenderTypeService tenderTypeService, IAppSession appSession, ICashDrawerRepository cashDrawerRepository,
        ICharmCultureInfo cultureInfo) : base(paymentWizard, cultureInfo)
    {
        // A null request or one of type rtcNone throws InvalidOperationException, so no view model
        // is built for an unset request.
        var request = paymentWizard.Request;
        if (request == null)
            throw new InvalidOperationException("Request is empty/null");
        if (request.RequestType == RequestTypeEnum.rtcNone)
            throw new InvalidOperationException("Request type is invalid");

        _paymentWizard = paymentWizard;
        _settingsManager = settingsManager;

        IsForeignCurrency = paymentWizard.Request.ForeignCurrency;
        // CashReceived is compared against this amount, so cash is entered in the foreign currency
        // when one is used.
        PaymentAmount = IsForeignCurrency ? paymentWizard.Request.ForeignCurrencyAmount : paymentWizard.Request.Amount;
        // The second argument, true, is the fallback value when the setting is not found.
        IsCaptureSignalInTerminalVisible = settingsManager.getSettingAsBool("cci.paywareInterface.terminalsEnabled", true);
        _isUltra = settingsManager.getSettingAsBool(SettingKeys.skSystemMallInterfaceSAPUltraEnabled, false);

        CashDrawers = cashDrawerRepository.GetControllableCashDrawers().ToList();

        if (paymentWizard.Request.ForeignCurrency)
        {
            IsForeignCurrency = true;
            ForeignCurrencyCode = paymentWizard.Request.ForeignCurrencyCode;
            LocalCurrencyCode = cultureInfo.CurrencyCode;
            LocalCurrencyValue = paymentWizard.Request.Amount.ToString("c2");
            ExchangeRate = paymentWizard.Request.ForeignCurrencyExchangeRate.ToString("n");

            // The cash tender type for the foreign currency code is looked up in a short-lived
            // unit of work, and its Gid is written straight into the shared request.
            if (_isUltra)
            {
                _uow = appSession.BeginUnitOfWork();
                _tenderTypeService = tenderTypeService;
                var tenderTypeCash = _tenderTypeService.GetTenderTypeCash(_uow, paymentWizard.Request.ForeignCurrencyCode);
                request.TenderTypeGid = tenderTypeCash.Gid;
                _uow.Dispose();
            }
        }
        else
        {
            if (_isUltra)
            {
                _uow = appSession.BeginUnitOfWork();
                _tenderTypeService = tenderTypeService;
                // Without a foreign currency, the lookup uses the fixed code "mxn".
                var tenderTypeCash = _tenderTypeService.GetTenderTypeCash(_uow, "mxn");
                request.TenderTypeGid = tenderTypeCash.Gid;
                _uow.Dispose();
            }
        }
        
        // This must follow the assignment of _paymentWizard, because InitializeTexts reads the
        // request through it.
        InitializeTexts();

        // Refunds fix the cash at the full amount and allow Accept at once. Payments start at 0
        // and allow Accept only when the invoice balance is exactly 0.
        if (request.RequestType==RequestTypeEnum.rtcRefund)
        {
            CanAccept = true;
            CashReceived = PaymentAmount;
        }
        else
        {
            CanAccept = paymentWizard.Invoice.balance == 0.0m;
            CashReceived = 0m;
        }

        // From here on, each CashReceived change is validated.
        _isInitialized = true;
    }

    /// <summary>
    /// Refunds get a dark red label, hidden change fields and a read-only cash field. Payments get
    /// a black label and visible change fields, and never set CashReceivedIsReadOnly, so it keeps
    /// its default of false.
    /// </summary>
    private void InitializeTexts()
    {
        if (_paymentWizard.Request.RequestType == RequestTypeEnum.rtcRefund)
        {
            PaymentAmountLabelText = Resources.CashPaymentNewViewModel_InitializeTexts_Refund_Amount;
            PaymentAmountLabelColor = Color.DarkRed;
            ChangeDueVisible = false;
            ChangeDueOriginalVisible = false;
            AmountReceivedText = Resources.CashPaymentNewViewModel_InitializeTexts_Amount_of_Cash_Refunded;
            CashReceivedIsReadOnly = true;
        }
        else
        {
            PaymentAmountLabelText = Resources.CashPaymentNewViewModel_InitializeTexts_Payment_Amount;
            PaymentAmountLabelColor = Color.Black;
            ChangeDueVisible = true;
            ChangeDueOriginalVisible = true;
            AmountReceivedText = Resources.CashPaymentNewViewModel_InitializeTexts_Please_Enter_Amount_of_Cash_Received_;
        }

    }

    /// <summary>
    /// Like the other notifying properties here, the setter returns early on an equal value, so
    /// PropertyChanged fires only on a real change.
    /// </summary>
    public bool ChangeDueVisible
    {
        get => _changeDueVisible;
        set
        {
            if (value == _changeDueVisible)
                return;
            _changeDueVisible = value;
            OnPropertyChanged();
        }
    }
    public bool ChangeDueOriginalVisible
    {
        get => _changeDueOriginalVisible;
        set
        {
            if (value == _changeDueOriginalVisible)
                return;
            _changeDueOriginalVisible = value;
            OnPropertyChanged();
        }
    }

    public string AmountReceivedText
    {
        get => _amountReceivedText;
        set
        {
            if (value == _amountReceivedText)
                return;
            _amountReceivedText = value;
            OnPropertyChanged();
        }
    }

    public bool CashReceivedIsReadOnly
    {
        get => _cashReceivedIsReadOnly;
        set
        {
            if (value == _cashReceivedIsReadOnly)
                return;
            _cashReceivedIsReadOnly = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// A plain auto-property filled once in the constructor, so it raises no change notification.
    /// </summary>
    public List<CashDrawer> CashDrawers { get; set; }

    /// <summary>
    /// Example: with a payment amount of 80, entering 100 is valid, so ChangeDue becomes 20 and
    /// CanAccept true. Entering 50 fails validation, so HasError is true, ChangeDue 0 and CanAccept
    /// false.
    /// </summary>
    public decimal CashReceived
    {
        get => _cashReceived;

        set
        {
            if (value == _cashReceived)
                return;
            _cashReceived = value;
            OnPropertyChanged();

            if (_isInitialized)
            {

                // The assignment stores the negated validation result in HasError, and the if
                // tests that same value.
                if (HasError = !CashReceivedIsValid())
                {
                    ChangeDue = 0.0m;
                    CanAccept = false;
                }
                else
                {
                    // For a refund, validation passes only when the cash equals the amount, so the
                    // change is always 0 there.
                    ChangeDue = CashReceived - PaymentAmount;
                    if (IsForeignCurrency)
                    {
                        // The request's unrounded exchange rate is multiplied by the change. For
                        // example, a rate of 17.50 and change of 2 gives "$35.00".
                        ChangeDueOriginal = "$" + ((Convert.ToDecimal(_paymentWizard.Request.ForeignCurrencyExchangeRate) * ChangeDue));
                        // This is set true only in the foreign-currency case and is never reset to
                        // false by this setter.
                        ChangeDueOriginalVisible = true;
                    }
                    CanAccept = true;
                }


            }
        }
    }


    public decimal ChangeDue
    {
        get => _changeDue;
        set
        {
            if (value == _changeDue)
                return;
            _changeDue = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Built with a "$" prefix and the decimal's default formatting, with no fixed number of
    /// decimals.
    /// </summary>
    public string ChangeDueOriginal
    {
        get => _changeDueOriginal;
        set
        {
            if (value == _changeDueOriginal)
                return;
            _changeDueOriginal = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// This takes effect in Accept only while IsCaptureSignalInTerminalVisible is true.
    /// </summary>
    public bool CaptureSignatureInTerminal
    {
        get => _captureSignatureInTerminal;
        set
        {
            if (value == _captureSignatureInTerminal)
                return;
            _captureSignatureInTerminal = value;
            OnPropertyChanged();
        }
    }

    public bool IsCaptureSignalInTerminalVisible
    {
        get => _isCaptureSignalInTerminalVisible;
        set
        {
            if (value == _isCaptureSignalInTerminalVisible)
                return;
            _isCaptureSignalInTerminalVisible = value;
            OnPropertyChanged();
        }
    }

    public bool HasError
    {
        get => _hasError;
        set
        {
            if (value == _hasError)
                return;
            _hasError = value;
            OnPropertyChanged();
        }
    }

    public bool CanAccept
    {
        get => _canAccept;
        set
        {
            if (value == _canAccept)
                return;
            _canAccept = value;
            OnPropertyChanged();
        }
    }

    public string CashReceivedErrorText
    {
        get => _cashReceivedErrorText;
        set
        {
            if (value == _cashReceivedErrorText)
                return;
            _cashReceivedErrorText = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Checks run in order, and the first failure sets CashReceivedErrorText and returns false. For
    /// example, -5 reports the negative-amount message, not the below-payment one. A payment of 80
    /// with 300 cash passes the first two checks but fails the third when the code is "USD" and
    /// Ultra is on. A refund must match the amount exactly. Request types other than payment and
    /// refund always pass. On success the error text is cleared to null.
    /// </summary>
    public bool CashReceivedIsValid()
    {
        var validations = new ValidationErrors();


        if (_paymentWizard.Request.RequestType == RequestTypeEnum.rtcPayment)
        {

            if (CashReceived < 0.00m)
            {
                CashReceivedErrorText = Resources.CashPaymentNewViewModel_CashReceivedIsValid_Amount_is_less_than_0;
                return false;
            }

            if (CashReceived < PaymentAmount)
            {
                CashReceivedErrorText = Resources.CashPaymentNewViewModel_CashReceivedIsValid_Amount_is_less_than_payment;
                return false;
            }
            if (CashReceived > 250 && _paymentWizard.Request.ForeignCurrencyCode == "USD" && _isUltra)
            {
                CashReceivedErrorText = Resources.CashPaymentNewViewModel_CashReceivedIsValid_Amount_is_more_than_250usd_for_ultra;
                return false;
            }
            

        }

        if (_paymentWizard.Request.RequestType == RequestTypeEnum.rtcRefund && CashReceived!=PaymentAmount)
        {
            CashReceivedErrorText = Resources.CashPaymentNewViewModel_CashReceivedIsValid_Amount_not_equal_to_credit_amount;
            return false;
        }

        

        CashReceivedErrorText = null;
        return true;
    }


    /// <summary>
    /// The callback is never invoked and the result is always true. No validation runs here, so the
    /// copied values are whatever the setter last left in CashReceived and ChangeDue. The signature
    /// flag is true only when the option is both visible and checked.
    /// </summary>
    public bool Accept(Func<ValidationErrors, bool> errorCallback)
    {
        _paymentWizard.Request.cpAmountTendered = CashReceived;
        _paymentWizard.Request.cpChangeDue = ChangeDue;
        _paymentWizard.Request.CaptureSignature = IsCaptureSignalInTerminalVisible && CaptureSignatureInTerminal;
        return true;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// CallerMemberName fills in the calling setter's name. With no subscribers, the
    /// null-conditional call does nothing.
    /// </summary>
    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
