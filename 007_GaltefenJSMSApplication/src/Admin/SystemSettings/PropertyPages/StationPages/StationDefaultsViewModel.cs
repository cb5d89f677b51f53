using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.StationPages
{
    /// <summary>
    /// View model of StationDefaultsPropertyPage: it keeps no state of its own; every getter reads the station
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class StationDefaultsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public StationDefaultsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public string DefaultReceiptPrinter
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skStationDefaultReceiptPrinter, "");
            set
            {
                if (DefaultReceiptPrinter != value)
                {
                    _settingsManager.setSetting(SettingKeys.skStationDefaultReceiptPrinter, value);
                    OnPropertyChanged();
                }
            }
        }

        public string DefaultChecklistPrinter
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skStationDefaultChecklistPrinter, "");
            set
            {
                if (DefaultChecklistPrinter != value)
                {
                    _settingsManager.setSetting(SettingKeys.skStationDefaultChecklistPrinter, value);
                    OnPropertyChanged();
                }
            }
        }

        public string DefaultLocation
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skStationDefaultLocation, "");
            set
            {
                if (DefaultLocation != value)
                {
                    _settingsManager.setSetting(SettingKeys.skStationDefaultLocation, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool ShowLocationPopup
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skStationShowLocationPopup, false);
            set
            {
                if (ShowLocationPopup != value)
                {
                    _settingsManager.setSetting(SettingKeys.skStationShowLocationPopup, value);
                    OnPropertyChanged();
                }
            }
        }

        public string PayWareTerminal
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skCPayWareTerminal, "");
            set
            {
                if (PayWareTerminal != value)
                {
                    _settingsManager.setSetting(SettingKeys.skCPayWareTerminal, value);
                    OnPropertyChanged();
                }
            }
        }

        public string AutoLoginUser
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skStationAutoLoginUser, "");
            set
            {
                if (AutoLoginUser != value)
                {
                    _settingsManager.setSetting(SettingKeys.skStationAutoLoginUser, value);
                    OnPropertyChanged();
                }
            }
        }

        public string AutoLoginPassword
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skStationAutoLoginPassword, "");
            set
            {
                if (AutoLoginPassword != value)
                {
                    _settingsManager.setSetting(SettingKeys.skStationAutoLoginPassword, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool DisableAutoLogout
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skStationUseAutologout, false);
            set
            {
                if (DisableAutoLogout != value)
                {
                    _settingsManager.setSetting(SettingKeys.skStationUseAutologout, value);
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
