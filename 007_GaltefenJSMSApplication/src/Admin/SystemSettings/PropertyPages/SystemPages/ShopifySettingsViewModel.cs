using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of ShopifySettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class ShopifySettingsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public ShopifySettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public bool ShowMenu
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemShopifyShowMenu, false);
            set
            {
                if (ShowMenu != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemShopifyShowMenu, value);
                    OnPropertyChanged();
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
