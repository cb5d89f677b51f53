/*
 * Init must run first. It records the payment's current values as the Old* properties, loads every
 * tender type from the payment's session, and seeds NewTenderType and NewCode. Setting
 * NewTenderType derives the method, sub type, card type and instalments from that type's payment
 * hierarchy. Each property raises PropertyChanged through SetField, and only when its value really
 * changes. SaveChanges makes at most one change call on the payment. A tender type change takes
 * precedence and carries the new code with it; otherwise only a changed code is applied.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Localization;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    /// <summary>
    /// What PaymentTypeChangeForm shows and edits: the payment's tender type and what it implies
    /// (method, other type, card type, instalments), its transaction code and card number, before
    /// (Old*) and after (New*) the change; SaveChanges changes the payment through
    /// InvoicePayment.ChangeTenderTypeTo and ChangeTransactionCodeTo, which log the change.
    /// </summary>
    public class PaymentTypeChangeFormViewModel : INotifyPropertyChanged
    {
        private InvoicePayment _payment;
        private ICharmCultureInfo _culture;
        private TenderType _newTenderType;
        private string _newPaymentMethod;
        private string _newSubType;
        private string _newCreditCardType;
        private string _newInstallments;
        private string _newCode;
        private string _firstFourDigits;
        private string _lastFourDigits;

        public List<TenderType> AllTenderTypes { get; private set; }

        public TenderType OldTenderType { get; set; }
        public string OldPaymentMethod { get; private set; }
        public string OldSubType { get; private set; }
        public string OldCreditCardType { get; private set; }
        public string OldInstallments { get; private set; }
        public string OldCode { get; private set; }
        public string OldCardNumber { get; private set; }

        public TenderType NewTenderType
        {
            get => _newTenderType;
            set
            {
                // The derived fields are recomputed only on a real change. A null tender type
                // clears all four through the null-conditional reads.
                if (SetField(ref _newTenderType, value))
                {
                    var hierarchy = value?.GetPaymentHierarchy();
                    NewPaymentMethod = hierarchy?.SystemPaymentType.ToString();
                    NewSubType = hierarchy?.SubType;
                    NewCreditCardType = hierarchy?.CardType?.ToString();
                    NewInstallments = hierarchy?.Installments;
                }
            }
        }

        public string NewPaymentMethod { get => _newPaymentMethod; private set => SetField(ref _newPaymentMethod, value); }
        public string NewSubType { get => _newSubType; private set => SetField(ref _newSubType, value); }
        public string NewCreditCardType { get => _newCreditCardType; private set => SetField(ref _newCreditCardType, value); }
        public string NewInstallments { get => _newInstallments; private set => SetField(ref _newInstallments, value); }
        public string NewCode { get => _newCode; set => SetField(ref _newCode, value); }
        public string FirstFourDigits { get => _firstFourDigits; set => SetField(ref _firstFourDigits, value); }
        public string LastFourDigits { get => _lastFourDigits; set => SetField(ref _lastFourDigits, value); }

        public void SetCulture(ICharmCultureInfo culture) => _culture = culture;

        /// <summary>
        /// With no culture set, this is true only when the argument is null.
        /// </summary>
        public bool IsCultureString(string cultureString) => _culture?.CultureString == cultureString;

        public void Init(InvoicePayment payment)
        {
            _payment = payment;
            // The list is queried in the payment's own session, so a type picked from it belongs
            // to the same session as the payment.
            AllTenderTypes = payment.Session.Query<TenderType>().ToList();
            OldTenderType = payment.TenderType;
            OldPaymentMethod = payment.method?.ToString();
            OldSubType = payment.otherType?.description;
            OldCreditCardType = payment.creditCardType.ToString();
            OldInstallments = payment.NumInstallmentMonths?.ToString();
            OldCode = payment.ccpProcessorTransactionId;
            OldCardNumber = payment.ccpCreditCardNumber;
            // _newTenderType starts null, so this fills the derived New* fields unless the payment
            // has no tender type.
            NewTenderType = payment.TenderType;
            NewCode = payment.ccpProcessorTransactionId;
        }

        /// <summary>
        /// Applies the new tender type (with the card number made of the digits typed, else the one
        /// kept) and the new transaction code to the payment, in its session.
        /// </summary>
        public void SaveChanges()
        {
            // Builds the card number from the digits typed. For example, 4111 and 1111 give
            // 4111********1111, and 4111 alone gives 4111********. When both are empty, the old
            // card number is kept.
            string cardNumber = string.IsNullOrEmpty(FirstFourDigits) && string.IsNullOrEmpty(LastFourDigits)
                ? OldCardNumber
                : FirstFourDigits + "********" + LastFourDigits;
            // A null or unchanged tender type counts as no type change. The type change passes
            // NewCode as well, so a code edited together with the type is not lost.
            if (NewTenderType != null && NewTenderType != OldTenderType)
            {
                _payment.ChangeTenderTypeTo(NewTenderType, cardNumber, NewCode);
            }
            else if (NewCode != OldCode)
            {
                _payment.ChangeTransactionCodeTo(NewCode);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Compares with the default equality comparer. Returns true only when the value changed,
        /// which lets NewTenderType's setter cascade to the derived fields only on a real change.
        /// </summary>
        private bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            // CallerMemberName supplies the calling property's name, so the cascade from
            // NewTenderType raises NewPaymentMethod, NewSubType and the others under their own
            // names.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }
}
