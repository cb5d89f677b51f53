using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of IpadSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class IpadSettingsViewModel : BaseSettingsViewModel
    {
        public IpadSettingsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public bool ShowSupport
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemIPadShowSupport, false);
            set => Set(ShowSupport, value, v => _settingsManager.setSetting(SettingKeys.skSystemIPadShowSupport, v));
        }

        public bool SendExternalNumberAsEan
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemIPadSendExternalNumberasEan, false);
            set => Set(SendExternalNumberAsEan, value, v => _settingsManager.setSetting(SettingKeys.skSystemIPadSendExternalNumberasEan, v));
        }
    }
}
