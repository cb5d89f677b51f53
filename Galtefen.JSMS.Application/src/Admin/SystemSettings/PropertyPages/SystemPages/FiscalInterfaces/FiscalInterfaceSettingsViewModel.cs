/*
 * Exposes seven fiscal interface system settings, one string and six booleans, as bindable
 * properties over a SettingsManager, with each property tied to its own SettingKeys entry.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    /// <summary>
    /// View model of FiscalInterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class FiscalInterfaceSettingsViewModel : BaseSettingsViewModel
    {
        /// <summary>
        /// The manager is handed to BaseSettingsViewModel, which makes it available to the
        /// properties as _settingsManager.
        /// </summary>
        public FiscalInterfaceSettingsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public string SettingsGenerator
        {
            // Every read goes to the settings manager, so the value shown reflects the stored
            // setting rather than a cached copy.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceSettingsGenerator, "");
            // Each setter passes Set three things: the current stored value, read through its own
            // getter, the new value, and a lambda that writes the key. The same pattern repeats
            // for every property below.
            set => Set(SettingsGenerator, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceSettingsGenerator, v));
        }

        public bool AllowResending
        {
            // The boolean getters pass false to the manager as their default.
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceAllowResending, false);
            set => Set(AllowResending, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceAllowResending, v));
        }

        public bool UseServer
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceUseServer, false);
            set => Set(UseServer, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUseServer, v));
        }

        public bool FulfillIfNotGenerated
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceFulfillIfNotGenerated, false);
            set => Set(FulfillIfNotGenerated, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceFulfillIfNotGenerated, v));
        }

        public bool UseFiscalNumbering
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceUseFiscalNumbering, false);
            set => Set(UseFiscalNumbering, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUseFiscalNumbering, v));
        }

        public bool UseFulfilldate
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceUseFulfilldate, false);
            set => Set(UseFulfilldate, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUseFulfilldate, v));
        }

        public bool UseTodayDate
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceUseTodayDate, false);
            // Keys must stay distinct across properties, because reusing one would make two check
            // boxes read and write the same setting.
            set => Set(UseTodayDate, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUseTodayDate, v));
        }
    }
}
