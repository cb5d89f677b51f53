using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of ShopifySettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class ShopifySettingsViewModel : BaseSettingsViewModel
    {
        public ShopifySettingsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public bool ShowMenu
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemShopifyShowMenu, false);
            set => Set(ShowMenu, value, v => _settingsManager.setSetting(SettingKeys.skSystemShopifyShowMenu, v));
        }
    }
}
