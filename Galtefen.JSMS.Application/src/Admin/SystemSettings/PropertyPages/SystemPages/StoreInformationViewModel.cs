/*
 * Maps the store information settings onto nine string properties, each tied to one settings key.
 * Getters call getSettingAsString with an empty-string default. Setters call Set with the current
 * value read back through the getter, the new value, and a lambda that writes under the same key.
 * No value is held in fields, so the page and any other reader of these keys see the same data.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of StoreInformationPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class StoreInformationViewModel : BaseSettingsViewModel
    {
        /// <summary>
        /// The manager goes to the base class; its _settingsManager field is what every property
        /// below reads and writes through.
        /// </summary>
        public StoreInformationViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public string StoreName
        {
            // A store name never saved reads as "", so a fresh system shows blank fields rather
            // than null.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemStoreName, "");
            // Passing StoreName as the first argument triggers a settings read before the write
            // lambda is handed to Set.
            set => Set(StoreName, value, v => _settingsManager.setSetting(SettingKeys.skSystemStoreName, v));
        }

        public string StoreAddress1
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemStoreAddress1, "");
            set => Set(StoreAddress1, value, v => _settingsManager.setSetting(SettingKeys.skSystemStoreAddress1, v));
        }

        public string StoreCityStateZip
        {
            // City, state and zip are held together as one string under a single key, and this
            // class does no splitting or validation of them.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemStoreCityStateZip, "");
            set => Set(StoreCityStateZip, value, v => _settingsManager.setSetting(SettingKeys.skSystemStoreCityStateZip, v));
        }

        public string StorePhone
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemStorePhone, "");
            set => Set(StorePhone, value, v => _settingsManager.setSetting(SettingKeys.skSystemStorePhone, v));
        }

        public string CompanyName
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemCompanyName, "");
            set => Set(CompanyName, value, v => _settingsManager.setSetting(SettingKeys.skSystemCompanyName, v));
        }

        public string CompanyTaxCode
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemCompanyTaxCode, "");
            set => Set(CompanyTaxCode, value, v => _settingsManager.setSetting(SettingKeys.skSystemCompanyTaxCode, v));
        }

        public string InternationalStoreId
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemInternationalStoreId, "");
            set => Set(InternationalStoreId, value, v => _settingsManager.setSetting(SettingKeys.skSystemInternationalStoreId, v));
        }

        public string PosCode
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemPosCode, "");
            set => Set(PosCode, value, v => _settingsManager.setSetting(SettingKeys.skSystemPosCode, v));
        }

        public string PosName
        {
            // The last property follows the same pattern: getter default "" and setter keyed to
            // skSystemPosName.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemPosName, "");
            set => Set(PosName, value, v => _settingsManager.setSetting(SettingKeys.skSystemPosName, v));
        }
    }
}
