/*
 * Exposes invoice payment settings as bool properties for data binding, each a thin pass-through
 * to a SettingsManager key under system.invoice. Nothing is cached: every get asks the manager,
 * passing a per-property default. Every set first reads the current value through its own getter,
 * writes only when the value differs, and then raises PropertyChanged with the property's name. A
 * binding that pushes back the value it just read therefore causes no write and no event, which
 * keeps two-way bindings from looping.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Application.Annotations;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Invoices {
    public class InvoicePaymentSettingsViewModel: INotifyPropertyChanged {
        /// <summary>
        /// Every property reads and writes through this, so it must be non-null before any binding
        /// touches a property.
        /// </summary>
        private SettingsManager _settingsManager;
        public InvoicePaymentSettingsViewModel(SettingsManager mgr) {
            _settingsManager = mgr;
        }

        public bool AcceptPaymentMethodTypeCash {
            get 
            {
                // True is passed as the default here. When the getter yields true and the box is
                // cleared, false differs from true, so setSetting stores false and the event names
                // AcceptPaymentMethodTypeCash.
                return _settingsManager.getSettingAsBool("system.invoice.acceptpaymentmethodtype.cash", true); 
            }
            set {
                // Comparing through the getter costs one settings read per set, but it means an
                // unchanged value never reaches setSetting or the event.
                if (AcceptPaymentMethodTypeCash != value) {
                    _settingsManager.setSetting("system.invoice.acceptpaymentmethodtype.cash", value);
                    OnPropertyChanged();
                }
            }
        }

        public bool AcceptPaymentMethodTypeCheck 
        {
            get 
            {
                return _settingsManager.getSettingAsBool("system.invoice.acceptpaymentmethodtype.check", true);
            }
            set 
            {
                if (AcceptPaymentMethodTypeCheck != value) 
                {
                    _settingsManager.setSetting("system.invoice.acceptpaymentmethodtype.check", value); 
                    // Besides the check box bound to it, this event makes the binding source
                    // refresh the Enabled bindings of the check-number and bank-name boxes, which
                    // both track this property.
                    OnPropertyChanged();
                }
            }
        }

        public bool RequireCheckNumberForCheckPayments 
        {
            get
            {
                // The requirement flags pass false as their default, while most accept flags pass
                // true.
                return _settingsManager.getSettingAsBool("system.invoice.requirechecknumberforcheckpayments", false);
            }
            set 
            {
                if (RequireCheckNumberForCheckPayments != value)
                {
                    _settingsManager.setSetting("system.invoice.requirechecknumberforcheckpayments", value); 
                    OnPropertyChanged();
                }
            }
        }

        public bool RequireBankNameForCheckPayments 
        {
            get
            {
                return _settingsManager.getSettingAsBool("system.invoice.requirebanknameforcheckpayments", false); 
            }
            set 
            {
                if (RequireBankNameForCheckPayments != value)
                {
                    _settingsManager.setSetting("system.invoice.requirebanknameforcheckpayments", value); 
                    OnPropertyChanged();
                }
            }
        }

        public bool AcceptPaymentMethodTypeCredit 
        {
            get {
                return _settingsManager.getSettingAsBool("system.invoice.acceptpaymentmethodtype.credit", true);
            }
            set {
                if (AcceptPaymentMethodTypeCredit != value) {
                    _settingsManager.setSetting("system.invoice.acceptpaymentmethodtype.credit", value);
                    OnPropertyChanged();
                }
            }
        }

        public bool AcceptPaymentMethodTypeDebit
        {
            get
            {
                return _settingsManager.getSettingAsBool("system.invoice.acceptpaymentmethodtype.debit", true);
            }
            set
            {
                if (AcceptPaymentMethodTypeDebit != value)
                {
                    _settingsManager.setSetting("system.invoice.acceptpaymentmethodtype.debit", value);
                    OnPropertyChanged();
                }
            }
        }

        public bool AcceptPaymentMethodTypeCreditNote
        {
            get
            {
                // Credit note is the only payment method type here whose getter passes false as
                // the default.
                return _settingsManager.getSettingAsBool("system.invoice.acceptpaymentmethodtype.creditnote", false);
            }
            set
            {
                if (AcceptPaymentMethodTypeCreditNote != value)
                {
                    _settingsManager.setSetting("system.invoice.acceptpaymentmethodtype.creditnote", value);
                    OnPropertyChanged();
                }
            }
        }

        public bool AcceptPaymentMethodTypeExternalVoucher 
        {
            get 
            {
                return _settingsManager.getSettingAsBool("system.invoice.acceptpaymentmethodtype.externalvoucher", true);
            }
            set 
            {
                if (AcceptPaymentMethodTypeExternalVoucher != value)
                {
                    _settingsManager.setSetting("system.invoice.acceptpaymentmethodtype.externalvoucher", value);
                    OnPropertyChanged();
                }
            }
        }

        public bool AcceptPaymentMethodTypeGift 
        {
            get
            {
                return _settingsManager.getSettingAsBool("system.invoice.acceptpaymentmethodtype.gift", true);
            }
            set 
            {
                if (AcceptPaymentMethodTypeGift != value)
                {
                    _settingsManager.setSetting("system.invoice.acceptpaymentmethodtype.gift", value);
                    OnPropertyChanged();
                }
            }
        }

        public bool AcceptPaymentMethodTypeOther 
        {
            get
            {
                return _settingsManager.getSettingAsBool("system.invoice.acceptpaymentmethodtype.other", true);
            }
            set 
            {
                if (AcceptPaymentMethodTypeOther != value)
                {
                    _settingsManager.setSetting("system.invoice.acceptpaymentmethodtype.other", value);
                    OnPropertyChanged();
                }
            }
        }

        public bool AcceptPaymentMethodTypeStoreCredit 
        {
            get
            {
                return _settingsManager.getSettingAsBool("system.invoice.acceptpaymentmethodtype.storecredit", true);
            }
            set
            {
                if (AcceptPaymentMethodTypeStoreCredit != value)
                {
                    _settingsManager.setSetting("system.invoice.acceptpaymentmethodtype.storecredit", value);
                    OnPropertyChanged();
                }
            }
        }

        public bool RequireTransactionCodeForExternalCreditCard 
        {
            get
            {
                // The require and show flags for external cards are independent properties;
                // nothing here forces a required code to also be shown, or shown codes to be
                // required.
                return _settingsManager.getSettingAsBool("system.invoice.requiretransactioncodeforexternalcreditcard", false);
            }
            set 
            {
                if (RequireTransactionCodeForExternalCreditCard != value)
                {
                    _settingsManager.setSetting("system.invoice.requiretransactioncodeforexternalcreditcard", value);
                    OnPropertyChanged();
                }
            }
        }

        public bool RequireAuthorizationCodeForExternalCreditCard
        {
            get
            {
                return _settingsManager.getSettingAsBool("system.invoice.requireauthorizationcodeforexternalcreditcard", false);
            }
            set
            {
                if (RequireAuthorizationCodeForExternalCreditCard != value) {
                    _settingsManager.setSetting("system.invoice.requireauthorizationcodeforexternalcreditcard", value);
                    OnPropertyChanged();
                }
            }
        }

        public bool ShowTransactionCodeForExternalCreditCard 
        {
            get
            {
                // The two show flags differ in default: the transaction code passes true, the
                // authorization code passes false.
                return _settingsManager.getSettingAsBool("system.invoice.showtransactioncodeforexternalcreditcard", true);
            }
            set 
            {
                if (ShowTransactionCodeForExternalCreditCard != value) {
                    _settingsManager.setSetting("system.invoice.showtransactioncodeforexternalcreditcard", value);
                    OnPropertyChanged();
                }
            }
        }

        public bool ShowAuthorizationCodeForExternalCreditCard 
        {
            get
            {
                return _settingsManager.getSettingAsBool("system.invoice.showauthorizationcodeforexternalcreditcard", false);
            }
            set 
            {
                if (ShowAuthorizationCodeForExternalCreditCard != value) {
                    _settingsManager.setSetting("system.invoice.showauthorizationcodeforexternalcreditcard", value);
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Raised only from the setters, and only after a value has actually changed; the page's
        /// binding source subscribes to it to refresh its controls.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters call this with no
        /// argument and the event carries a name such as "AcceptPaymentMethodTypeGift".
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a null reference.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
