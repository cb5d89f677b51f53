/*
 * Exposes eight customer settings as bindable properties: four nullable Guids holding the Gid of a
 * default document or tax type for person and for company customers, and four flags for the
 * customer form. Getters pass null or false as the default argument of getSettingAsGuid and
 * getSettingAsBool. Setters give the base class's Set three things: the current value, got by
 * calling the getter and so reading the setting again, the new value, and a lambda that stores it
 * under the same key.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of CustomerDefaultsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class CustomerDefaultsViewModel : BaseSettingsViewModel
    {
        public CustomerDefaultsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        /// <summary>
        /// Getter and setter must name the same SettingKeys entry; if they differ, a value chosen
        /// on the page is stored under one key and read back from another.
        /// </summary>
        public Guid? DefaultDocTypePerson
        {
            get => _settingsManager.getSettingAsGuid(SettingKeys.skSystemCustomerDefaultDocTypePerson, null);
            // Naming DefaultDocTypePerson inside its own setter runs the getter, not the setter,
            // so it reads the stored value without recursion.
            set => Set(DefaultDocTypePerson, value, v => _settingsManager.setSetting(SettingKeys.skSystemCustomerDefaultDocTypePerson, v));
        }

        public Guid? DefaultTaxTypePerson
        {
            get => _settingsManager.getSettingAsGuid(SettingKeys.skSystemCustomerDefaultTaxTypePerson, null);
            set => Set(DefaultTaxTypePerson, value, v => _settingsManager.setSetting(SettingKeys.skSystemCustomerDefaultTaxTypePerson, v));
        }

        public Guid? DefaultDocTypeCompany
        {
            get => _settingsManager.getSettingAsGuid(SettingKeys.skSystemCustomerDefaultDocTypeCompany, null);
            set => Set(DefaultDocTypeCompany, value, v => _settingsManager.setSetting(SettingKeys.skSystemCustomerDefaultDocTypeCompany, v));
        }

        public Guid? DefaultTaxTypeCompany
        {
            get => _settingsManager.getSettingAsGuid(SettingKeys.skSystemCustomerDefaultTaxTypeCompany, null);
            set => Set(DefaultTaxTypeCompany, value, v => _settingsManager.setSetting(SettingKeys.skSystemCustomerDefaultTaxTypeCompany, v));
        }

        public bool HideInfo
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemCustomerHideInfo, false);
            set => Set(HideInfo, value, v => _settingsManager.setSetting(SettingKeys.skSystemCustomerHideInfo, v));
        }

        public bool ShowClientId
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemCustomerShowClientId, false);
            set => Set(ShowClientId, value, v => _settingsManager.setSetting(SettingKeys.skSystemCustomerShowClientId, v));
        }

        public bool RequireProvince
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemCustomerRequireProvince, false);
            set => Set(RequireProvince, value, v => _settingsManager.setSetting(SettingKeys.skSystemCustomerRequireProvince, v));
        }

        public bool RequirePostalCode
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemCustomerRequirePostalCode, false);
            set => Set(RequirePostalCode, value, v => _settingsManager.setSetting(SettingKeys.skSystemCustomerRequirePostalCode, v));
        }
    }
}
