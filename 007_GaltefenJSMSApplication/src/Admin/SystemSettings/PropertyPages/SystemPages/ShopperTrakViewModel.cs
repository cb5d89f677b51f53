using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of ShopperTrakPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class ShopperTrakViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public ShopperTrakViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public bool Enabled
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemShopperTrakIntefaceEnabled, false);
            set
            {
                if (Enabled != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemShopperTrakIntefaceEnabled, value);
                    OnPropertyChanged();
                }
            }
        }

        public int TypeInterface
        {
            get => _settingsManager.getSettingAsInt(SettingKeys.skSystemShopperTrakTypeInterface, 0);
            set
            {
                if (TypeInterface != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemShopperTrakTypeInterface, value);
                    OnPropertyChanged();
                }
            }
        }

        public string StoreId
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemShopperTrakStoreId, "");
            set
            {
                if (StoreId != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemShopperTrakStoreId, value);
                    OnPropertyChanged();
                }
            }
        }

        public string LocalAddress
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemShopperTrakLocalAddress, "");
            set
            {
                if (LocalAddress != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemShopperTrakLocalAddress, value);
                    OnPropertyChanged();
                }
            }
        }

        public string SFTPServerAddress
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemShopperTrakSFTPServerAddress, "");
            set
            {
                if (SFTPServerAddress != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemShopperTrakSFTPServerAddress, value);
                    OnPropertyChanged();
                }
            }
        }

        public string SFTPServerUser
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemShopperTrakSFTPServerUser, "");
            set
            {
                if (SFTPServerUser != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemShopperTrakSFTPServerUser, value);
                    OnPropertyChanged();
                }
            }
        }

        public string SFTPServerPassword
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemShopperTrakSFTPServerPassword, "");
            set
            {
                if (SFTPServerPassword != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemShopperTrakSFTPServerPassword, value);
                    OnPropertyChanged();
                }
            }
        }

        public string APIUrl
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemShopperTrakAPIUrl, "");
            set
            {
                if (APIUrl != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemShopperTrakAPIUrl, value);
                    OnPropertyChanged();
                }
            }
        }

        public string APIUser
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemShopperTrakAPIUser, "");
            set
            {
                if (APIUser != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemShopperTrakAPIUser, value);
                    OnPropertyChanged();
                }
            }
        }

        public string APIPass
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemShopperTrakAPIPass, "");
            set
            {
                if (APIPass != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemShopperTrakAPIPass, value);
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
