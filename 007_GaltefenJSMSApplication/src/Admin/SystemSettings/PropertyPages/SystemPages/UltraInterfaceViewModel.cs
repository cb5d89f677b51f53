using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of UltraInterfacePropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class UltraInterfaceViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public UltraInterfaceViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public bool Enabled
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemInterfaceUltraPOSEnabled, false);
            set
            {
                if (Enabled != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemInterfaceUltraPOSEnabled, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Url
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemInterfaceUltraPOSUrl, "");
            set
            {
                if (Url != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemInterfaceUltraPOSUrl, value);
                    OnPropertyChanged();
                }
            }
        }

        public string StoreId
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemInterfaceUltraPOSStoreId, "");
            set
            {
                if (StoreId != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemInterfaceUltraPOSStoreId, value);
                    OnPropertyChanged();
                }
            }
        }

        public string FileImportFolder
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemInterfaceUltraPOSFileImportFolder, "");
            set
            {
                if (FileImportFolder != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemInterfaceUltraPOSFileImportFolder, value);
                    OnPropertyChanged();
                }
            }
        }

        public string FileImportDoneFolder
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemInterfaceUltraPOSFileImportDoneFolder, "");
            set
            {
                if (FileImportDoneFolder != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemInterfaceUltraPOSFileImportDoneFolder, value);
                    OnPropertyChanged();
                }
            }
        }

        public string FileImportReportEmail
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemInterfaceUltraPOSFileImportReportEmail, "");
            set
            {
                if (FileImportReportEmail != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemInterfaceUltraPOSFileImportReportEmail, value);
                    OnPropertyChanged();
                }
            }
        }

        public string FileImportStyleNumberMaps
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemInterfaceUltraPOSFileImportStyleNumberMaps, "");
            set
            {
                if (FileImportStyleNumberMaps != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemInterfaceUltraPOSFileImportStyleNumberMaps, value);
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
