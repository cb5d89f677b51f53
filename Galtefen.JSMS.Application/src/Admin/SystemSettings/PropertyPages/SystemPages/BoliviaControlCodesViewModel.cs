/*
 * Presents the Bolivia control-code settings for invoices and credit notes as bindable properties.
 * One bool property turns the feature on, and seven string properties hold the issuer NIT and, for
 * invoices and credit notes each, an authorization number, a key and a limit date. Each getter
 * reads its own setting key with false or an empty string as fallback. Each setter passes the
 * freshly read value, the new value and a write lambda to the base class's Set, so nothing is
 * cached in the object.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of BoliviaControlCodesPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class BoliviaControlCodesViewModel : BaseSettingsViewModel
    {
        public BoliviaControlCodesViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public bool Enabled
        {
            // Until the setting has been written it reads as false, so the Enabled check box
            // starts unchecked.
            get => _settingsManager.getSettingAsBool(SettingKeys.skInvoiceBoliviaControlCodesEnabled, false);
            set => Set(Enabled, value, v => _settingsManager.setSetting(SettingKeys.skInvoiceBoliviaControlCodesEnabled, v));
        }

        public string EmiterNit
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skInvoiceBoliviaControlCodesEmiterNit, "");
            set => Set(EmiterNit, value, v => _settingsManager.setSetting(SettingKeys.skInvoiceBoliviaControlCodesEmiterNit, v));
        }

        public string AuthorizationNumber
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skInvoiceBoliviaControlCodesAuthorizationNumber, "");
            set => Set(AuthorizationNumber, value, v => _settingsManager.setSetting(SettingKeys.skInvoiceBoliviaControlCodesAuthorizationNumber, v));
        }

        public string Key
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skInvoiceBoliviaControlCodesKey, "");
            set => Set(Key, value, v => _settingsManager.setSetting(SettingKeys.skInvoiceBoliviaControlCodesKey, v));
        }

        /// <summary>
        /// The limit date is read and written as a string; nothing here parses or validates it as a
        /// date.
        /// </summary>
        public string LimitDate
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skInvoiceBoliviaControlCodesLimitDate, "");
            set => Set(LimitDate, value, v => _settingsManager.setSetting(SettingKeys.skInvoiceBoliviaControlCodesLimitDate, v));
        }

        /// <summary>
        /// Credit-note properties use their own keys, so changing an invoice value does not touch
        /// the matching credit-note value.
        /// </summary>
        public string CreditNoteAuthorizationNumber
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skInvoiceBoliviaControlCodesCreditNoteAuthorizationNumber, "");
            set => Set(CreditNoteAuthorizationNumber, value, v => _settingsManager.setSetting(SettingKeys.skInvoiceBoliviaControlCodesCreditNoteAuthorizationNumber, v));
        }

        public string CreditNoteKey
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skInvoiceBoliviaControlCodesCreditNoteKey, "");
            set => Set(CreditNoteKey, value, v => _settingsManager.setSetting(SettingKeys.skInvoiceBoliviaControlCodesCreditNoteKey, v));
        }

        public string CreditNoteLimitDate
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skInvoiceBoliviaControlCodesCreditNoteLimitDate, "");
            set => Set(CreditNoteLimitDate, value, v => _settingsManager.setSetting(SettingKeys.skInvoiceBoliviaControlCodesCreditNoteLimitDate, v));
        }
    }
}
