using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Peru
{
    /// <summary>
    /// View model of PeJDMInterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class PeFiscalInterfaceSettingsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public PeFiscalInterfaceSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public string RUCEmisor
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMRUCEmisor, "");
            set
            {
                if (RUCEmisor != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruJDMRUCEmisor, value);
                    OnPropertyChanged();
                }
            }
        }

        public string SUCEmisor
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMSucEmisor, "");
            set
            {
                if (SUCEmisor != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruJDMSucEmisor, value);
                    OnPropertyChanged();
                }
            }
        }

        public string VersionTXT
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMVersionTXT, "");
            set
            {
                if (VersionTXT != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruJDMVersionTXT, value);
                    OnPropertyChanged();
                }
            }
        }

        public string DirFile
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMDirFile, "");
            set
            {
                if (DirFile != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruJDMDirFile, value);
                    OnPropertyChanged();
                }
            }
        }

        public string UserID
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMUserID, "");
            set
            {
                if (UserID != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruJDMUserID, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Password
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMPassword, "");
            set
            {
                if (Password != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruJDMPassword, value);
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
