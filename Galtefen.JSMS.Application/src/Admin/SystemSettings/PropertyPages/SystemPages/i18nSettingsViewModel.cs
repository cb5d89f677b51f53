using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of i18nSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class i18nSettingsViewModel : BaseSettingsViewModel
    {
        public i18nSettingsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public string Language
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skLanguage, "");
            set => Set(Language, value, v => _settingsManager.setSetting(SettingKeys.skLanguage, v));
        }

        public bool UseUSDForCurrency
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skUseUSDForCurrency, false);
            set => Set(UseUSDForCurrency, value, v => _settingsManager.setSetting(SettingKeys.skUseUSDForCurrency, v));
        }
    }
}
