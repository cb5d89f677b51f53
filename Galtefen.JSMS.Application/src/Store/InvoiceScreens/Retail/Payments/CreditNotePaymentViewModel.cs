/*
 * Lists credit notes that can pay the current request and checks that the chosen one covers the
 * payment amount. The constructor validates the wizard's request and takes PaymentAmount in the
 * request's currency. Setting SelectedCreditNote runs UpdateState, which sets the amount label,
 * error state and CanAccept, and the changes reach the bound controls through property-changed
 * notifications. GetLookupQueryable opens a new XPO session and keeps it in a field.
 * DisposeQueryable must follow it to dispose that session, so the two calls come in pairs.
 */
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using Ninject;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments
{
    /// <summary>
    /// One lookup row projected from an Invoice; InvoiceId is the key the lookup source uses.
    /// </summary>
    public class CreditNotePaymentLookupViewModel
    {
        public int InvoiceId { get; set; }
        public string InvoiceNumber { get; set; }
        public string Customer { get; set; }
        public int CustomerId { get; set; }
        public decimal Amount { get; set; }
    }

    public class CreditNotePaymentViewModel : BasePaymentViewModel, INotifyPropertyChanged
    {
        #region Fields

        private IPaymentWizard _paymentWizard;
        private ISystemSettingsManager _settingsManager;
        private IAppSession _appSession;
        private Session _xpoSession;
        private bool _isAmountLabelVisible;
        private string _amountLabelText;
        private CreditNotePaymentLookupViewModel _selectedCreditNote;
        private string _errorMessage;

        #endregion

        #region Constructor

        [Inject]
        public CreditNotePaymentViewModel(
            IPaymentWizard paymentWizard,
            ISystemSettingsManager settingsManager,
            ICharmCultureInfo cultureInfo,
            IAppSession appSession
        ) : base(paymentWizard, cultureInfo)
        {
            // Throws InvalidOperationException for a null request or RequestType None, before any
            // field is assigned.
            var request = paymentWizard.Request;

            if (request == null)
                throw new InvalidOperationException("Request is empty/null");

            if (request.RequestType == RequestTypeEnum.None)
                throw new InvalidOperationException("Request type is invalid");

            _paymentWizard = paymentWizard;
            _settingsManager = settingsManager;
            _appSession = appSession;

            this.IsForeignCurrency = paymentWizard.Request.ForeignCurrency;
            // For a foreign-currency request the foreign amount is used, e.g.
            // ForeignCurrencyAmount 50 with Amount 65 gives PaymentAmount 50.
            PaymentAmount = IsForeignCurrency ? paymentWizard.Request.ForeignCurrencyAmount : paymentWizard.Request.Amount;

            if (paymentWizard.Request.ForeignCurrency)
            {
                IsForeignCurrency = true;
                ForeignCurrencyCode = paymentWizard.Request.ForeignCurrencyCode;
                LocalCurrencyCode = cultureInfo.CurrencyCode;
                // Local value and rate are preformatted strings in the current culture; "n" uses
                // the culture's default number of decimals.
                LocalCurrencyValue = paymentWizard.Request.Amount.ToString("c2");
                ExchangeRate = paymentWizard.Request.ForeignCurrencyExchangeRate.ToString("n");
            }

        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter has no equality check, so selecting the same note again still raises the
        /// event and reruns UpdateState.
        /// </summary>
        public CreditNotePaymentLookupViewModel SelectedCreditNote
        {
            get { return _selectedCreditNote; }
            set
            {
                _selectedCreditNote = value; 
                OnPropertyChanged();
                UpdateState();
            }
        }

        public string AmountLabelText
        {
            get { return _amountLabelText; }
            set
            {
                // Skips notifications when the value is unchanged, which keeps bound controls from
                // refreshing needlessly.
                if (value == _amountLabelText)
                    return;

                _amountLabelText = value;
                OnPropertyChanged();
            }
        }

        public bool IsAmountLabelVisible
        {
            get { return _isAmountLabelVisible; }
            set
            {
                if (value == _isAmountLabelVisible)
                    return;

                _isAmountLabelVisible = value;
                OnPropertyChanged();
            }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set
            {
                if (value == _errorMessage)
                    return;

                _errorMessage = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The payment may equal the note but not exceed it: PaymentAmount 120 against a note of
        /// 100 sets HasError and disables Accept, while 100 against 100 enables it.
        /// </summary>
        public void UpdateState()
        {
            if (_selectedCreditNote == null)
            {
                IsAmountLabelVisible = false;
                CanAccept = false;
            }
            else
            {
                IsAmountLabelVisible = true;
                AmountLabelText = _selectedCreditNote.Amount.ToString("c2");

                if (PaymentAmount > _selectedCreditNote.Amount)
                {
                    HasError = true;
                    ErrorMessage = Resources.CreditNotePaymentViewModel_UpdateState_Payment_amount_is_greater_than_credit_note_amount;
                    CanAccept = false;
                }
                else
                {
                    // ErrorMessage keeps its old text here; the error label is hidden through its
                    // binding to HasError.
                    HasError = false;
                    CanAccept = true;
                }
            }
        }

        public IQueryable<CreditNotePaymentLookupViewModel> GetLookupQueryable()
        {
            // The session has to stay open while the lookup reads rows, so it is stored until
            // DisposeQueryable rather than disposed here.
            _xpoSession = _appSession.BeginNewSession();

            // Keeps fulfilled return invoices only and counts a null flag as false, so a null in
            // either referencing-payment flag still lists the invoice. Amount is the absolute
            // total, so a total of -25.00 shows as 25.00.
            return _xpoSession.Query<Invoice>()
                .Where(i => i.invoiceType == Galtefen.JSMS.Business.Model.Invoice.InvoiceType.Return
                    && i.state == Galtefen.JSMS.Business.Model.Invoice.InvoiceState.Fulfilled
                    && (i.ReferencingPaymentsNotAllowed == null || i.ReferencingPaymentsNotAllowed == false)
                    && (i.HasReferencingPayments == null || i.HasReferencingPayments == false)
                )
                .Select(i => new CreditNotePaymentLookupViewModel
                {
                    InvoiceId = i.id,
                    Amount = Math.Abs(i.total),
                    Customer = i.customer.fullName,
                    CustomerId = i.customer.id,
                    InvoiceNumber = i.invoiceNumber
                });
        }

        public void DisposeQueryable()
        {
            // The null-conditional call and the reset make a second call, or a call with no
            // session open, do nothing.
            _xpoSession?.Dispose();
            _xpoSession = null;
        }

        #endregion
    }
}
