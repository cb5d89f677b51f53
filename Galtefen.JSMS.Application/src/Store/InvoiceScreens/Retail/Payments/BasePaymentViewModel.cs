namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments;

using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using Annotations;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;
using Properties;

/// <summary>
/// What every payment step's view model shows in the wizard's top panel (PaymentInfoTopPanel): the
/// amount of the request, its caption and colour, and the currency it is paid in. The step's own
/// state (HasError, CanAccept) drives its Accept button.
/// </summary>
public class BasePaymentViewModel : INotifyPropertyChanged
{
    private decimal _paymentAmount;
    private string _paymentAmountLabelText;
    private Color _paymentAmountLabelColor;
    private bool _isForeignCurrency;
    private string _foreignCurrencyCode;
    private string _localCurrencyCode;
    private string _localCurrencyValue;
    private string _exchangeRate;
    private bool _hasError;
    private bool _canAccept;

    public BasePaymentViewModel(IPaymentWizard paymentWizard, ICharmCultureInfo cultureInfo)
    {
        // A refund reads as such in dark red, a payment in black; a step may set its own text.
        var isRefund = paymentWizard.Request?.RequestType == RequestTypeEnum.rtcRefund;
        PaymentAmountLabelText = isRefund
            ? Resources.CashPaymentNewViewModel_InitializeTexts_Refund_Amount
            : Resources.CashPaymentNewViewModel_InitializeTexts_Payment_Amount;
        PaymentAmountLabelColor = isRefund ? Color.DarkRed : Color.Black;
        LocalCurrencyCode = cultureInfo?.CurrencyCode;
    }

    public decimal PaymentAmount
    {
        get => _paymentAmount;
        set
        {
            if (value == _paymentAmount)
                return;
            _paymentAmount = value;
            OnPropertyChanged();
        }
    }

    public string PaymentAmountLabelText
    {
        get => _paymentAmountLabelText;
        set
        {
            if (value == _paymentAmountLabelText)
                return;
            _paymentAmountLabelText = value;
            OnPropertyChanged();
        }
    }

    public Color PaymentAmountLabelColor
    {
        get => _paymentAmountLabelColor;
        set
        {
            if (value == _paymentAmountLabelColor)
                return;
            _paymentAmountLabelColor = value;
            OnPropertyChanged();
        }
    }

    public bool IsForeignCurrency
    {
        get => _isForeignCurrency;
        set
        {
            if (value == _isForeignCurrency)
                return;
            _isForeignCurrency = value;
            OnPropertyChanged();
        }
    }

    public string ForeignCurrencyCode
    {
        get => _foreignCurrencyCode;
        set
        {
            if (value == _foreignCurrencyCode)
                return;
            _foreignCurrencyCode = value;
            OnPropertyChanged();
        }
    }

    public string LocalCurrencyCode
    {
        get => _localCurrencyCode;
        set
        {
            if (value == _localCurrencyCode)
                return;
            _localCurrencyCode = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The request's amount in the local currency, formatted, shown beside a foreign amount.
    /// </summary>
    public string LocalCurrencyValue
    {
        get => _localCurrencyValue;
        set
        {
            if (value == _localCurrencyValue)
                return;
            _localCurrencyValue = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Local currency units per foreign unit, formatted "n".
    /// </summary>
    public string ExchangeRate
    {
        get => _exchangeRate;
        set
        {
            if (value == _exchangeRate)
                return;
            _exchangeRate = value;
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

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
