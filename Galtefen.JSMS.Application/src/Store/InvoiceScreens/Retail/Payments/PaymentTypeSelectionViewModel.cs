namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Annotations;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.DataAccess.Repositories;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;
using Ninject;
using Properties;

/// <summary>
/// One currency the payment can be taken in; Rate is local units per foreign unit (1 for the
/// local currency).
/// </summary>
public class PaymentCurrency
{
    public string CurrencyCode { get; set; }
    public decimal Rate { get; set; }
}

/// <summary>
/// View model of the wizard's first step: the amount to pay, the currency it is paid in, and which
/// payment types are offered. SelectionTypeChosen writes the amount and the chosen type onto the
/// wizard's request through the request validator.
/// </summary>
public class PaymentTypeSelectionViewModel : INotifyPropertyChanged, IDisposable
{
    private readonly IPaymentWizard _paymentWizard;
    private readonly InvoicePaymentRequestValidator _validator;
    private readonly ISettingsCoordinator _settings;
    private ICurrencyExchangeRatesRepository _currencyRepository;
    private readonly string _localCurrencyCode;
    private decimal _paymentAmount;
    private string _paymentAmountErrorText;
    private string _paymentCurrency;

    [Inject]
    public PaymentTypeSelectionViewModel(IPaymentWizard paymentWizard, InvoicePaymentRequestValidator validator,
        ISettingsCoordinator settings, ICurrencyExchangeRatesRepository currencyExchangeRatesRepository,
        ICharmCultureInfo cultureInfo)
    {
        _paymentWizard = paymentWizard;
        _validator = validator;
        _settings = settings;
        _currencyRepository = currencyExchangeRatesRepository;
        _localCurrencyCode = cultureInfo.CurrencyCode;

        // The local currency comes first, then each active foreign currency with its rate.
        Currencies = new List<PaymentCurrency> { new PaymentCurrency { CurrencyCode = _localCurrencyCode, Rate = 1m } };
        Currencies.AddRange(_currencyRepository.GetForeignCurrencyPaymentExchangeRates()
            .Where(r => r.Active && r.ForeignCurrency != null && r.Rate > 0)
            .Select(r => new PaymentCurrency { CurrencyCode = r.ForeignCurrency.Code, Rate = r.Rate })
            .ToList());

        _paymentCurrency = _localCurrencyCode;
        // The whole balance is offered; the cashier may lower it to pay part.
        PaymentAmount = paymentWizard.Request.Amount;
    }

    public List<PaymentCurrency> Currencies { get; }

    public bool CurrencyDropdownEnabled => Currencies.Count > 1;

    public string LocalCurrencyCode => _localCurrencyCode;

    private PaymentCurrency SelectedCurrency =>
        Currencies.FirstOrDefault(c => c.CurrencyCode == _paymentCurrency) ?? Currencies[0];

    public bool IsForeignCurrencyPayment => SelectedCurrency.CurrencyCode != _localCurrencyCode;

    public string ExchangeRateValue => SelectedCurrency.Rate.ToString("n");

    /// <summary>
    /// The amount in the currency chosen.
    /// </summary>
    public decimal PaymentAmount
    {
        get => _paymentAmount;
        set
        {
            if (value == _paymentAmount)
                return;
            _paymentAmount = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(LocalCurrencyAmount));
            ValidateAmount();
        }
    }

    /// <summary>
    /// PaymentAmount in the local currency, e.g. 10.00 USD at 17.50 gives 175.00.
    /// </summary>
    public decimal LocalCurrencyAmount => Math.Round(PaymentAmount * SelectedCurrency.Rate, 2);

    public string PaymentCurrency
    {
        get => _paymentCurrency;
        set
        {
            if (value == _paymentCurrency || value == null)
                return;
            // The amount is carried over in local terms: the balance due is converted to the new
            // currency, e.g. 175.00 local at 17.50 gives 10.00.
            var local = LocalCurrencyAmount;
            _paymentCurrency = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(IsForeignCurrencyPayment));
            OnPropertyChanged(nameof(ExchangeRateValue));
            PaymentAmount = Math.Round(local / SelectedCurrency.Rate, 2);
            OnPropertyChanged(nameof(LocalCurrencyAmount));
        }
    }

    public string PaymentAmountErrorText
    {
        get => _paymentAmountErrorText;
        private set
        {
            if (value == _paymentAmountErrorText)
                return;
            _paymentAmountErrorText = value;
            OnPropertyChanged();
            // A payment type can be pressed only while the amount is valid.
            foreach (var name in EnabledProperties)
                OnPropertyChanged(name);
        }
    }

    private static readonly string[] EnabledProperties =
    {
        nameof(PaymentSelectionTypeTerminalEnabled), nameof(PaymentSelectionTypeCashEnabled),
        nameof(PaymentSelectionTypeCheckEnabled), nameof(PaymentSelectionTypeCreditCardEnabled),
        nameof(PaymentSelectionTypeDebitEnabled), nameof(PaymentSelectionTypeGiftCardEnabled),
        nameof(PaymentSelectionTypeStoreCreditEnabled), nameof(PaymentSelectionTypeOtherEnabled),
        nameof(PaymentSelectionTypeCreditNoteEnabled)
    };

    private bool AmountIsValid => string.IsNullOrEmpty(PaymentAmountErrorText);

    public bool PaymentSelectionTypeTerminalVisible => _validator.PaymentTypeVisible(PaymentSelectionType.Terminal);
    public bool PaymentSelectionTypeCashVisible => _validator.PaymentTypeVisible(PaymentSelectionType.Cash);
    public bool PaymentSelectionTypeCheckVisible => _validator.PaymentTypeVisible(PaymentSelectionType.Check);
    public bool PaymentSelectionTypeCreditCardVisible => _validator.PaymentTypeVisible(PaymentSelectionType.CreditCard);
    public bool PaymentSelectionTypeDebitVisible => _validator.PaymentTypeVisible(PaymentSelectionType.Debit);
    public bool PaymentSelectionTypeGiftCardVisible => _validator.PaymentTypeVisible(PaymentSelectionType.GiftCard);
    public bool PaymentSelectionTypeStoreCreditVisible => _validator.PaymentTypeVisible(PaymentSelectionType.StoreCredit);
    public bool PaymentSelectionTypeOtherVisible => _validator.PaymentTypeVisible(PaymentSelectionType.Other);
    public bool PaymentSelectionTypeVoucherVisible => _validator.PaymentTypeVisible(PaymentSelectionType.Voucher);
    public bool PaymentSelectionTypeCreditNoteVisible =>
        _settings.system.getSettingAsBool(SettingKeys.skInvoiceAcceptPaymentMethodTypeCreditNote, false);

    public bool PaymentSelectionTypeTerminalEnabled => AmountIsValid;
    public bool PaymentSelectionTypeCashEnabled => AmountIsValid;
    public bool PaymentSelectionTypeCheckEnabled => AmountIsValid;
    public bool PaymentSelectionTypeCreditCardEnabled => AmountIsValid;
    public bool PaymentSelectionTypeDebitEnabled => AmountIsValid;
    public bool PaymentSelectionTypeGiftCardEnabled => AmountIsValid;
    public bool PaymentSelectionTypeStoreCreditEnabled => AmountIsValid;
    public bool PaymentSelectionTypeOtherEnabled => AmountIsValid;
    public bool PaymentSelectionTypeCreditNoteEnabled => AmountIsValid;

    private ValidationErrors ValidateAmount()
    {
        var errors = _validator.ValidatePaymentAmount(LocalCurrencyAmount);
        PaymentAmountErrorText = errors.Count > 0 ? errors[0].message : null;
        return errors;
    }

    /// <summary>
    /// Writes the amount, currency and type onto the request. An unexpected credit (a negative
    /// amount on an invoice that owes money) needs confirmCredit; any error goes to errorCallback.
    /// True when the wizard may go on to the type's own step.
    /// </summary>
    public Task<bool> SelectionTypeChosen(PaymentSelectionType type, Func<bool> confirmCredit,
        Func<ValidationErrors, bool> errorCallback)
    {
        var errors = ValidateAmount();
        if (errors.Count > 0)
        {
            errorCallback(errors);
            return Task.FromResult(false);
        }

        if (LocalCurrencyAmount < 0 && _paymentWizard.Invoice.balance >= 0 && !confirmCredit())
            return Task.FromResult(false);

        var request = _paymentWizard.Request;
        request.Amount = LocalCurrencyAmount;
        request.OriginalAmount = LocalCurrencyAmount;
        request.RequestType = LocalCurrencyAmount >= 0 ? RequestTypeEnum.Capture : RequestTypeEnum.Credit;
        request.ForeignCurrency = IsForeignCurrencyPayment;
        request.ForeignCurrencyCode = IsForeignCurrencyPayment ? SelectedCurrency.CurrencyCode : null;
        request.ForeignCurrencyAmount = IsForeignCurrencyPayment ? PaymentAmount : 0m;
        request.ForeignCurrencyExchangeRate = IsForeignCurrencyPayment ? SelectedCurrency.Rate : 0m;

        if (type == PaymentSelectionType.CreditNote)
        {
            // The validator knows no credit note selection; it is an internal payment against
            // the note picked on the next step.
            request.MethodType = InvoicePayment.InvoicePaymentMethodType.creditNote;
            request.ProcessMethodType = ProcessMethodTypeEnum.Internal;
            return Task.FromResult(true);
        }

        errors = _validator.SelectionTypeChosen(MapSelectionType(type));
        if (errors.Count > 0)
        {
            var shown = new ValidationErrors();
            shown.Add(errors[0].id, Resources.PaymentTypeSelectionViewModelInvalidSelection);
            errorCallback(shown);
            return Task.FromResult(false);
        }

        return Task.FromResult(true);
    }

    /// <summary>
    /// The card buttons record a card payment made outside Charm (the card step asks its type),
    /// and both terminal buttons send the payment to the card terminal.
    /// </summary>
    private static PaymentSelectionType MapSelectionType(PaymentSelectionType type)
    {
        switch (type)
        {
            case PaymentSelectionType.CreditCard:
                return PaymentSelectionType.ExternalCreditCard;
            case PaymentSelectionType.Debit:
                return PaymentSelectionType.ExternalDebitCard;
            case PaymentSelectionType.CreditCardTerminal:
            case PaymentSelectionType.SaleTerminal:
                return PaymentSelectionType.Terminal;
            default:
                return type;
        }
    }

    public void Dispose()
    {
        _currencyRepository?.XpoSession?.Dispose();
        _currencyRepository = null;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
