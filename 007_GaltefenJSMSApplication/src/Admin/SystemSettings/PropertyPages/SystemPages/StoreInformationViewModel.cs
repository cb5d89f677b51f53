using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of StoreInformationPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class StoreInformationViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public StoreInformationViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public string StoreName
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemStoreName, "");
            set
            {
                if (StoreName != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemStoreName, value);
                    OnPropertyChanged();
                }
            }
        }

        public string StoreAddress1
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemStoreAddress1, "");
            set
            {
                if (StoreAddress1 != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemStoreAddress1, value);
                    OnPropertyChanged();
                }
            }
        }

        public string StoreCityStateZip
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemStoreCityStateZip, "");
            set
            {
                if (StoreCityStateZip != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemStoreCityStateZip, value);
                    OnPropertyChanged();
                }
            }
        }

        public string StorePhone
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemStorePhone, "");
            set
            {
                if (StorePhone != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemStorePhone, value);
                    OnPropertyChanged();
                }
            }
        }

        public string CompanyName
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemCompanyName, "");
            set
            {
                if (CompanyName != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemCompanyName, value);
                    OnPropertyChanged();
                }
            }
        }

        public string CompanyTaxCode
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemCompanyTaxCode, "");
            set
            {
                if (CompanyTaxCode != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemCompanyTaxCode, value);
                    OnPropertyChanged();
                }
            }
        }

        public string InternationalStoreId
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemInternationalStoreId, "");
            set
            {
                if (InternationalStoreId != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemInternationalStoreId, value);
                    OnPropertyChanged();
                }
            }
        }

        public string PosCode
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemPosCode, "");
            set
            {
                if (PosCode != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemPosCode, value);
                    OnPropertyChanged();
                }
            }
        }

        public string PosName
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemPosName, "");
            set
            {
                if (PosName != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemPosName, value);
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
