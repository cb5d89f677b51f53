/*
 * Exposes a flat set of invoice and receipt options stored in a shared SettingsManager, for a
 * settings page to bind to. Each property getter reads its key from the manager on every access,
 * with a hard-coded fallback, so this class caches nothing. Each setter first reads the current
 * value and returns early when it is unchanged. Otherwise it writes the new value to the manager
 * and then raises PropertyChanged through OnPropertyChanged. AllowVoid is the only setter that
 * also announces a second property: the derived AllowVoidUnfulfilled_Visible, which has no key of
 * its own.
 */
using Galtefen.JSMS.Application.Annotations;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Invoices
{
    /// <summary>
    /// View Model for the misc invoice settings view
    /// </summary>
    public class MiscInvoiceSettingsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Single source and sink for every property below; nothing else holds state, so all reads
        /// and writes go through this manager. It is assigned only in the constructor and never
        /// null-checked, so a manager must be supplied before any property is read or bound.
        /// </summary>
        SettingsManager _settingsManager;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mgr">settings manager</param>
        public MiscInvoiceSettingsViewModel(SettingsManager mgr)
        {
            // The manager is kept as given and shared, not copied, so values written through
            // another holder of the same instance show up on the next getter call here. No
            // PropertyChanged event is raised for such outside writes.
            _settingsManager = mgr;
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.preselect.mustbepaidfull"
        /// </summary>
        public bool PreselectsRequireFullPayment
        {
            // Falls back to false when the manager has no usable value for the key. Because the
            // getter is re-evaluated on each access, a binding that reads it twice in a row may
            // see different results if the manager changed in between.
            get { return _settingsManager.getSettingAsBool("system.invoice.preselect.mustbepaidfull", false); }
            set
            {
                // The comparison goes back through the getter, so an unset key counts as false.
                // Assigning false to an unset key therefore writes nothing and raises nothing, and
                // the default stays implicit rather than stored.
                if (PreselectsRequireFullPayment != value )
                {
                    // The write happens before the notification, so a handler that re-reads
                    // PreselectsRequireFullPayment in response already sees the new value.
                    _settingsManager.setSetting("system.invoice.preselect.mustbepaidfull", value);
                    // The name is passed explicitly with nameof rather than left to
                    // CallerMemberName. Both give the same string here, but the explicit form
                    // matches the pattern AllowVoid needs for its second notification.
                    OnPropertyChanged(nameof(PreselectsRequireFullPayment));
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the setting "system.invoice.allowrollback"
        /// </summary>
        public bool AllowRollback
        {
            // Same read-through pattern with default false. Until something is stored under this
            // key, reading returns false, and assigning false is a no-op because of the equality
            // guard below.
            get { return _settingsManager.getSettingAsBool("system.invoice.allowrollback", false); }
            set
            {
                // Guard against redundant writes: re-selecting the current value in the view
                // produces neither a manager write nor an event, which avoids notification loops
                // with two-way bindings.
                if (AllowRollback != value)
                {
                    _settingsManager.setSetting("system.invoice.allowrollback", value);
                    OnPropertyChanged(nameof(AllowRollback));
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the setting "system.invoice.allowpreselect"
        /// </summary>
        public bool AllowPreselect
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.allowpreselect", false); }
            set
            {
                if (AllowPreselect != value)
                {
                    _settingsManager.setSetting("system.invoice.allowpreselect", value);
                    OnPropertyChanged(nameof(AllowPreselect));
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the setting "system.invoice.disablereceiptreprints"
        /// </summary>
        public bool DisableReceiptReprints
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.disablereceiptreprints", false); }
            set
            {
                if (DisableReceiptReprints != value)
                {
                    _settingsManager.setSetting("system.invoice.disablereceiptreprints", value);
                    OnPropertyChanged(nameof(DisableReceiptReprints));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.allowvoid"
        /// </summary>
        public bool AllowVoid
        {
            // Unlike most flags here, this one defaults to true. For example, with the key unset,
            // reading gives true, assigning true does nothing, and assigning false stores false
            // and fires both notifications below.
            get { return _settingsManager.getSettingAsBool("system.invoice.allowvoid", true); }
            set
            {
                if (AllowVoid != value)
                {
                    // Stored first so that AllowVoidUnfulfilled_Visible, which is computed from
                    // this getter, already reflects the new value when its change event fires.
                    _settingsManager.setSetting("system.invoice.allowvoid", value);
                    OnPropertyChanged(nameof(AllowVoid));
                    // AllowVoidUnfulfilled_Visible has no setter and no key, so this is the only
                    // place its change is announced. Any new code that alters how it is computed
                    // must raise this event from the matching setter as well.
                    this.OnPropertyChanged(nameof(AllowVoidUnfulfilled_Visible));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.allowedit"
        /// </summary>
        public bool AllowEdit
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.allowedit", false); }
            set
            {
                if (AllowEdit != value)
                {
                    _settingsManager.setSetting("system.invoice.allowedit", value);
                    OnPropertyChanged(nameof(AllowEdit));
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the setting "system.invoice.allowvoidunfulfilled"
        /// </summary>
        public bool AllowVoidUnfulfilled
        {
            // Defaults to true, like AllowVoid. Its value is stored and read independently of
            // AllowVoid; only its visibility flag depends on AllowVoid.
            get { return _settingsManager.getSettingAsBool("system.invoice.allowvoidunfulfilled", true); }
            set
            {
                // Changing this flag raises only its own event, because
                // AllowVoidUnfulfilled_Visible does not read it.
                if (AllowVoidUnfulfilled != value)
                {
                    _settingsManager.setSetting("system.invoice.allowvoidunfulfilled", value);
                    OnPropertyChanged(nameof(AllowVoidUnfulfilled));
                }
            }
        }
        /// <summary>
        /// Visibility Control for  the setting "system.invoice.allowvoidunfulfilled"
        /// </summary>
        public bool AllowVoidUnfulfilled_Visible
        {
            // Pure negation of AllowVoid with no storage. With the key unset, AllowVoid reads
            // true, so this reads false; after AllowVoid is set to false, this becomes true.
            get { return !AllowVoid; }
            
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.allownegativediscounts"
        /// </summary>
        public bool AllowNegativeDiscounts
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.allownegativediscounts", false); }
            set
            {
                if (AllowNegativeDiscounts != value)
                {
                    _settingsManager.setSetting("system.invoice.allownegativediscounts", value);
                    OnPropertyChanged(nameof(AllowNegativeDiscounts));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.noreturnsonsales"
        /// </summary>
        public bool NoReturnsAllowedInSales
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.noreturnsonsales", false); }
            set
            {
                if (NoReturnsAllowedInSales != value)
                {
                    _settingsManager.setSetting("system.invoice.noreturnsonsales", value);
                    OnPropertyChanged(nameof(NoReturnsAllowedInSales));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.receipt.allowpartial" default true
        /// </summary>
        public bool AllowPartialReceipts
        {
            // Defaults to true when the key is unset, so assigning true before anything is stored
            // is a no-op.
            get { return _settingsManager.getSettingAsBool("system.receipt.allowpartial", true); }
            set
            {
                if (AllowPartialReceipts != value)
                {
                    _settingsManager.setSetting("system.receipt.allowpartial", value);
                    OnPropertyChanged(nameof(AllowPartialReceipts));
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the setting "system.invoice.customlineitems"
        /// </summary>
        public bool AllowCustomLineItems
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.customlineitems", false); }
            set
            {
                if (AllowCustomLineItems != value)
                {
                    _settingsManager.setSetting("system.invoice.customlineitems", value);
                    OnPropertyChanged(nameof(AllowCustomLineItems));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.allownontaxablecustomlineitems"
        /// </summary>
        public bool AllowNonTaxableCustomLineItems
        {
            // Read and written independently of AllowCustomLineItems; nothing in this class ties
            // the two flags together or notifies one when the other changes.
            get { return _settingsManager.getSettingAsBool("system.invoice.allownontaxablecustomlineitems", false); }
            set
            {
                if (AllowNonTaxableCustomLineItems != value)
                {
                    _settingsManager.setSetting("system.invoice.allownontaxablecustomlineitems", value);
                    OnPropertyChanged(nameof(AllowNonTaxableCustomLineItems));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.showtaxablecolumnininvoicedetaillist"
        /// </summary>
        public bool ShowTaxableColumnInInvoiceDetailList
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.showtaxablecolumnininvoicedetaillist", false); }
            set
            {
                if (ShowTaxableColumnInInvoiceDetailList != value)
                {
                    _settingsManager.setSetting("system.invoice.showtaxablecolumnininvoicedetaillist", value);
                    OnPropertyChanged(nameof(ShowTaxableColumnInInvoiceDetailList));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.receipt.recieptsonlywhenfullypaid"
        /// </summary>
        public bool RecieptsOnlyWhenFullyPaid
        {
            // Default false when the key is unset. The key string is used exactly as written, so
            // any other reader of this setting must use the same spelling.
            get { return _settingsManager.getSettingAsBool("system.receipt.recieptsonlywhenfullypaid", false); }
            set
            {
                if (RecieptsOnlyWhenFullyPaid != value)
                {
                    _settingsManager.setSetting("system.receipt.recieptsonlywhenfullypaid", value);
                    OnPropertyChanged(nameof(RecieptsOnlyWhenFullyPaid));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoicetypereturndoesntappearinsalesbyemployee"
        /// </summary>
        public bool InvoiceTypeReturnDoesntAppearInSalesByEmployee
        {
            // This key sits directly under "system." rather than under "system.invoice." or
            // "system.receipt.".
            get { return _settingsManager.getSettingAsBool("system.invoicetypereturndoesntappearinsalesbyemployee", false); }
            set
            {
                if (InvoiceTypeReturnDoesntAppearInSalesByEmployee != value)
                {
                    _settingsManager.setSetting("system.invoicetypereturndoesntappearinsalesbyemployee", value);
                    OnPropertyChanged(nameof(InvoiceTypeReturnDoesntAppearInSalesByEmployee));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.requiretransactioncodeforexternalcreditcard"
        /// </summary>
        public bool RequireTransactionCodeForExternalCreditCard
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.requiretransactioncodeforexternalcreditcard", false); }
            set
            {
                if (RequireTransactionCodeForExternalCreditCard != value)
                {
                    _settingsManager.setSetting("system.invoice.requiretransactioncodeforexternalcreditcard", value);
                    OnPropertyChanged(nameof(RequireTransactionCodeForExternalCreditCard));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.requireauthorizationcodeforexternalcreditcard"
        /// </summary>
        public bool RequireAuthorizationCodeForExternalCreditCard
        {
            // Stored separately from the transaction-code flag above; each has its own key and its
            // own event.
            get { return _settingsManager.getSettingAsBool("system.invoice.requireauthorizationcodeforexternalcreditcard", false); }
            set
            {
                if (RequireAuthorizationCodeForExternalCreditCard != value)
                {
                    _settingsManager.setSetting("system.invoice.requireauthorizationcodeforexternalcreditcard", value);
                    OnPropertyChanged(nameof(RequireAuthorizationCodeForExternalCreditCard));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.showreferencenumber"
        /// </summary>
        public bool ShowInvoiceReferenceNumber
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.showreferencenumber", false); }
            set
            {
                if (ShowInvoiceReferenceNumber != value)
                {
                    _settingsManager.setSetting("system.invoice.showreferencenumber", value);
                    OnPropertyChanged(nameof(ShowInvoiceReferenceNumber));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.showvoucherprinting"
        /// </summary>
        public bool ShowInvoiceVoucherPrinting
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.showvoucherprinting", false); }
            set
            {
                if (ShowInvoiceVoucherPrinting != value)
                {
                    _settingsManager.setSetting("system.invoice.showvoucherprinting", value);
                    OnPropertyChanged(nameof(ShowInvoiceVoucherPrinting));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.usereferencecurrency"
        /// </summary>
        public bool UseReferenceCurrency
        {
            // Independent of ReferenceCurrencyCode: turning this on neither sets nor checks a
            // code.
            get { return _settingsManager.getSettingAsBool("system.invoice.usereferencecurrency", false); }
            set
            {
                if (UseReferenceCurrency != value)
                {
                    _settingsManager.setSetting("system.invoice.usereferencecurrency", value);
                    OnPropertyChanged(nameof(UseReferenceCurrency));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.referencecurrencycode"
        /// </summary>
        public string ReferenceCurrencyCode
        {
            // Read through the manager's indexer with no fallback argument, unlike the typed flag
            // getters, so the result is whatever the indexer yields for this key.
            get { return _settingsManager["system.invoice.referencecurrencycode"]; }
            set
            {
                // String != compares by value, so writing a code with the same text is skipped,
                // while null and an empty string count as different and would trigger a write.
                if (ReferenceCurrencyCode != value)
                {
                    // The code is stored as given, with no trimming, case change or format check
                    // here.
                    _settingsManager.setSetting("system.invoice.referencecurrencycode", value);
                    OnPropertyChanged(nameof(ReferenceCurrencyCode));
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the setting "system.invoice.customField1Name"
        /// </summary>
        public string CustomField1Name
        {
            // Indexer read with no default, the same pattern as ReferenceCurrencyCode.
            get { return _settingsManager["system.invoice.customField1Name"]; }
            set
            {
                // Value comparison on strings, so retyping the same name writes nothing and raises
                // no event.
                if (CustomField1Name != value)
                {
                    _settingsManager.setSetting("system.invoice.customField1Name", value);
                    OnPropertyChanged(nameof(CustomField1Name));
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the setting "system.invoice.customField2Name"
        /// </summary>
        public string CustomField2Name
        {
            // Same indexer read, under the key for the second field.
            get { return _settingsManager["system.invoice.customField2Name"]; }
            set
            {
                if (CustomField2Name != value)
                {
                    _settingsManager.setSetting("system.invoice.customField2Name", value);
                    OnPropertyChanged(nameof(CustomField2Name));
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the setting "system.invoice.customField3Name"
        /// </summary>
        public string CustomField3Name
        {
            // Same indexer read, under the key for the third field.
            get { return _settingsManager["system.invoice.customField3Name"]; }
            set
            {
                if (CustomField3Name != value)
                {
                    _settingsManager.setSetting("system.invoice.customField3Name", value);
                    OnPropertyChanged(nameof(CustomField3Name));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.customField1Visible"
        /// </summary>
        public bool CustomField1Visible
        {
            // The Visible and Required flags for each custom field are separate keys defaulting to
            // false; setting Required does not make the field visible.
            get { return _settingsManager.getSettingAsBool("system.invoice.customField1Visible", false); }
            set
            {
                if (CustomField1Visible != value)
                {
                    _settingsManager.setSetting("system.invoice.customField1Visible", value);
                    OnPropertyChanged(nameof(CustomField1Visible));
                }
            }
        }
         /// <summary>
        /// Getter/Setter for the setting "system.invoice.customField2Visible"
        /// </summary>
        public bool CustomField2Visible
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.customField2Visible", false); }
            set
            {
                if (CustomField2Visible != value)
                {
                    _settingsManager.setSetting("system.invoice.customField2Visible", value);
                    OnPropertyChanged(nameof(CustomField2Visible));
                }
            }
        }
         /// <summary>
        /// Getter/Setter for the setting "system.invoice.customField3Visible"
        /// </summary>
        public bool CustomField3Visible
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.customField3Visible", false); }
            set
            {
                if (CustomField3Visible != value)
                {
                    _settingsManager.setSetting("system.invoice.customField3Visible", value);
                    OnPropertyChanged(nameof(CustomField3Visible));
                }
            }
        }
         /// <summary>
        /// Getter/Setter for the setting "system.invoice.customField1Required"
        /// </summary>
        public bool CustomField1Required
        {
            // Independent of CustomField1Visible and CustomField1Name; no property here checks
            // them against each other.
            get { return _settingsManager.getSettingAsBool("system.invoice.customField1Required", false); }
            set
            {
                if (CustomField1Required != value)
                {
                    _settingsManager.setSetting("system.invoice.customField1Required", value);
                    OnPropertyChanged(nameof(CustomField1Required));
                }
            }
        }
         /// <summary>
        /// Getter/Setter for the setting "system.invoice.customField2Required"
        /// </summary>
        public bool CustomField2Required
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.customField2Required", false); }
            set
            {
                if (CustomField2Required != value)
                {
                    _settingsManager.setSetting("system.invoice.customField2Required", value);
                    OnPropertyChanged(nameof(CustomField2Required));
                }
            }
        }
         /// <summary>
        /// Getter/Setter for the setting "system.invoice.customField3Required"
        /// </summary>
        public bool CustomField3Required
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.customField3Required", false); }
            set
            {
                if (CustomField3Required != value)
                {
                    _settingsManager.setSetting("system.invoice.customField3Required", value);
                    OnPropertyChanged(nameof(CustomField3Required));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.dontautoclosewhenfulfilled"
        /// </summary>
        public bool DontAutoCloseWhenFulfilled
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.dontautoclosewhenfulfilled", false); }
            set
            {
                if (DontAutoCloseWhenFulfilled != value)
                {
                    _settingsManager.setSetting("system.invoice.dontautoclosewhenfulfilled", value);
                    OnPropertyChanged(nameof(DontAutoCloseWhenFulfilled));
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the setting "system.invoice.dontshowpaymentprocessed"
        /// </summary>
        public bool DontShowPaymentProcessed
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.dontshowpaymentprocessed", false); }
            set
            {
                if (DontShowPaymentProcessed != value)
                {
                    _settingsManager.setSetting("system.invoice.dontshowpaymentprocessed", value);
                    OnPropertyChanged(nameof(DontShowPaymentProcessed));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.newsalesarelayawaytype"
        /// </summary>
        public bool NewSalesAreLayawayType
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.newsalesarelayawaytype", false); }
            set
            {
                if (NewSalesAreLayawayType != value)
                {
                    _settingsManager.setSetting("system.invoice.newsalesarelayawaytype", value);
                    OnPropertyChanged(nameof(NewSalesAreLayawayType));
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the setting "system.invoice.showfiscalgenviewwhenfulfilled"
        /// </summary>
        public bool ShowFiscalGenViewWhenFulfilled
        {
            // Separate from ShowFiscalGenViewAfterFinalPayment; each flag is stored and notified
            // independently.
            get { return _settingsManager.getSettingAsBool("system.invoice.showfiscalgenviewwhenfulfilled", false); }
            set
            {
                if (ShowFiscalGenViewWhenFulfilled != value)
                {
                    _settingsManager.setSetting("system.invoice.showfiscalgenviewwhenfulfilled", value);
                    OnPropertyChanged(nameof(ShowFiscalGenViewWhenFulfilled));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.giftcardtransactiontypeenabled"
        /// </summary>
        public bool GiftCardsTransactionTypeEnabled
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.giftcardtransactiontypeenabled", false); }
            set
            {
                if (GiftCardsTransactionTypeEnabled != value)
                {
                    _settingsManager.setSetting("system.invoice.giftcardtransactiontypeenabled", value);
                    OnPropertyChanged(nameof(GiftCardsTransactionTypeEnabled));
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the setting "system.invoice.showfiscalgenviewafterfinalpayment"
        /// </summary>
        public bool ShowFiscalGenViewAfterFinalPayment
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.showfiscalgenviewafterfinalpayment", false); }
            set
            {
                if (ShowFiscalGenViewAfterFinalPayment != value)
                {
                    _settingsManager.setSetting("system.invoice.showfiscalgenviewafterfinalpayment", value);
                    OnPropertyChanged(nameof(ShowFiscalGenViewAfterFinalPayment));
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the setting "system.invoice.returnsdontcredittax"
        /// </summary>
        public bool DoNotCreditTaxOnReturns
        {
            // The day count for this option lives under a separate key with the suffix
            // ".afterdays"; toggling this flag leaves that count unchanged.
            get { return _settingsManager.getSettingAsBool("system.invoice.returnsdontcredittax", false); }
            set
            {
                if (DoNotCreditTaxOnReturns != value)
                {
                    _settingsManager.setSetting("system.invoice.returnsdontcredittax", value);
                    OnPropertyChanged(nameof(DoNotCreditTaxOnReturns));
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the setting "system.invoice.returnsdontcredittax.afterdays"
        /// </summary>
        public int DoNotCreditTaxOnReturnsAfterDays
        {
            // Integer read with a fallback of 180 when the key is unset.
            get { return _settingsManager.getSettingAsInt("system.invoice.returnsdontcredittax.afterdays", 180); }
            set
            {
                // Comparison goes through the getter, so with the key unset, assigning 180 writes
                // nothing, while assigning 90 stores 90 and raises the event. Zero or negative
                // values are not rejected here and pass straight to the manager.
                if (DoNotCreditTaxOnReturnsAfterDays != value)
                {
                    _settingsManager.setSetting("system.invoice.returnsdontcredittax.afterdays", value);
                    OnPropertyChanged(nameof(DoNotCreditTaxOnReturnsAfterDays));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.alloweditdays"
        /// </summary>
        public int InvoiceAllowEditDays
        {
            // Same integer pattern with a fallback of 180. No relation to AllowEdit is enforced in
            // this class.
            get { return _settingsManager.getSettingAsInt("system.invoice.alloweditdays", 180); }
            set
            {
                if (InvoiceAllowEditDays != value)
                {
                    _settingsManager.setSetting("system.invoice.alloweditdays", value);
                    OnPropertyChanged(nameof(InvoiceAllowEditDays));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.allowvoiddays"
        /// </summary>
        public int InvoiceAllowVoidDays
        {
            // Fallback of 180; independent of the AllowVoid flag.
            get { return _settingsManager.getSettingAsInt("system.invoice.allowvoiddays", 180); }
            set
            {
                if (InvoiceAllowVoidDays != value)
                {
                    _settingsManager.setSetting("system.invoice.allowvoiddays", value);
                    OnPropertyChanged(nameof(InvoiceAllowVoidDays));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.feature.newinvoicedetailscreen"
        /// </summary>
        public bool UseNewInvoiceDetailScreen
        {
            // This key lives under "system.feature." rather than "system.invoice.", but the
            // accessors work the same way.
            get { return _settingsManager.getSettingAsBool("system.feature.newinvoicedetailscreen", false); }
            set
            {
                if (UseNewInvoiceDetailScreen != value)
                {
                    _settingsManager.setSetting("system.feature.newinvoicedetailscreen", value);
                    OnPropertyChanged(nameof(UseNewInvoiceDetailScreen));
                }
            }
        }
        /// <summary>
        /// Getter/Setter for the setting "system.invoice.musthascostumer"
        /// </summary>
        public bool MustHasCostumer
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.musthascostumer", false); }
            set
            {
                if (MustHasCostumer != value)
                {
                    _settingsManager.setSetting("system.invoice.musthascostumer", value);
                    OnPropertyChanged(nameof(MustHasCostumer));
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the setting "system.invoice.autocuotaschecked"
        /// </summary>
        public bool AutoCuotasChecked
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.autocuotaschecked", false); }
            set
            {
                if (AutoCuotasChecked != value)
                {
                    _settingsManager.setSetting("system.invoice.autocuotaschecked", value);
                    OnPropertyChanged(nameof(AutoCuotasChecked));
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the setting "system.invoice.read.only"
        /// </summary>
        public bool SetInvoiceReadOnly
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.read.only", false); }
            set
            {
                if (SetInvoiceReadOnly != value)
                {
                    _settingsManager.setSetting("system.invoice.read.only", value);
                    OnPropertyChanged(nameof(SetInvoiceReadOnly));
                }
            }
        }



        /// <summary>
        /// Getter/Setter for the setting "system.invoice.show.layaway"
        /// </summary>
        public bool SetShowLayaway
        {
            // Default false when the key is unset; stored independently of NewSalesAreLayawayType
            // and AllowAddLayaway.
            get { return _settingsManager.getSettingAsBool("system.invoice.show.layaway", false); }
            set
            {
                if (SetShowLayaway != value)
                {
                    _settingsManager.setSetting("system.invoice.show.layaway", value);
                    OnPropertyChanged(nameof(SetShowLayaway));
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the setting "system.invoice.add.layaway"
        /// </summary>
        public bool AllowAddLayaway
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.invoice.add.layaway", false); }
            set
            {
                if (AllowAddLayaway != value)
                {
                    _settingsManager.setSetting("system.invoice.add.layaway", value);
                    OnPropertyChanged(nameof(AllowAddLayaway));
                }
            }
        }

        /// <summary>
        /// Uses a key under "system.ro." rather than the invoice prefix, with the same guarded
        /// write and notification pattern as the flags above.
        /// </summary>
        public bool AddValitationInvoiceNumberRO
        {
            // Default false when the key is unset.
            get { return _settingsManager.getSettingAsBool("system.ro.add.valitation.invoicenumber.ro", false); }
            set
            {
                if (AddValitationInvoiceNumberRO != value)
                {
                    _settingsManager.setSetting("system.ro.add.valitation.invoicenumber.ro", value);
                    OnPropertyChanged(nameof(AddValitationInvoiceNumberRO));
                }
            }
        }
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Method to alert the view that a change has occurred.
        /// </summary>
        /// <param name="propertyName">property that changed</param>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local first means a handler that unsubscribes on another
            // thread between the null check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            // With no subscribers, nothing is raised, but the setting has already been written to
            // the manager by the caller.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
