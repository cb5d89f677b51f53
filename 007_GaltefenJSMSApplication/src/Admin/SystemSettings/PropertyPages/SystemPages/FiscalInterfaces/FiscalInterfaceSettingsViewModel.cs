using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    /// <summary>
    /// View model of FiscalInterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class FiscalInterfaceSettingsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public FiscalInterfaceSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public string SettingsGenerator
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceSettingsGenerator, "");
            set
            {
                if (SettingsGenerator != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceSettingsGenerator, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool AllowResending
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceAllowResending, false);
            set
            {
                if (AllowResending != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceAllowResending, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool UseServer
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceUseServer, false);
            set
            {
                if (UseServer != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUseServer, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool FulfillIfNotGenerated
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceFulfillIfNotGenerated, false);
            set
            {
                if (FulfillIfNotGenerated != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceFulfillIfNotGenerated, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool UseFiscalNumbering
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceUseFiscalNumbering, false);
            set
            {
                if (UseFiscalNumbering != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUseFiscalNumbering, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool UseFulfilldate
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceUseFulfilldate, false);
            set
            {
                if (UseFulfilldate != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUseFulfilldate, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool UseTodayDate
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceUseTodayDate, false);
            set
            {
                if (UseTodayDate != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUseTodayDate, value);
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
