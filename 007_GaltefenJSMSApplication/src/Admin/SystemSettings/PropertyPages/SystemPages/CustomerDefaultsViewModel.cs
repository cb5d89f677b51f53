using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of CustomerDefaultsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class CustomerDefaultsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public CustomerDefaultsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public Guid? DefaultDocTypePerson
        {
            get => _settingsManager.getSettingAsGuid(SettingKeys.skSystemCustomerDefaultDocTypePerson, null);
            set
            {
                if (DefaultDocTypePerson != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemCustomerDefaultDocTypePerson, value);
                    OnPropertyChanged();
                }
            }
        }

        public Guid? DefaultTaxTypePerson
        {
            get => _settingsManager.getSettingAsGuid(SettingKeys.skSystemCustomerDefaultTaxTypePerson, null);
            set
            {
                if (DefaultTaxTypePerson != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemCustomerDefaultTaxTypePerson, value);
                    OnPropertyChanged();
                }
            }
        }

        public Guid? DefaultDocTypeCompany
        {
            get => _settingsManager.getSettingAsGuid(SettingKeys.skSystemCustomerDefaultDocTypeCompany, null);
            set
            {
                if (DefaultDocTypeCompany != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemCustomerDefaultDocTypeCompany, value);
                    OnPropertyChanged();
                }
            }
        }

        public Guid? DefaultTaxTypeCompany
        {
            get => _settingsManager.getSettingAsGuid(SettingKeys.skSystemCustomerDefaultTaxTypeCompany, null);
            set
            {
                if (DefaultTaxTypeCompany != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemCustomerDefaultTaxTypeCompany, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool HideInfo
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemCustomerHideInfo, false);
            set
            {
                if (HideInfo != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemCustomerHideInfo, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool ShowClientId
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemCustomerShowClientId, false);
            set
            {
                if (ShowClientId != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemCustomerShowClientId, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool RequireProvince
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemCustomerRequireProvince, false);
            set
            {
                if (RequireProvince != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemCustomerRequireProvince, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool RequirePostalCode
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemCustomerRequirePostalCode, false);
            set
            {
                if (RequirePostalCode != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemCustomerRequirePostalCode, value);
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
