using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of FeatureFlagsSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class FeatureFlagsSettingsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public FeatureFlagsSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public bool NewInvoiceDetailScreen
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skFeatureNewInvoiceDetailScreen, false);
            set
            {
                if (NewInvoiceDetailScreen != value)
                {
                    _settingsManager.setSetting(SettingKeys.skFeatureNewInvoiceDetailScreen, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool InterStoreTransfersScreen
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skFeatureFlagInterStoreTransfersScreen, false);
            set
            {
                if (InterStoreTransfersScreen != value)
                {
                    _settingsManager.setSetting(SettingKeys.skFeatureFlagInterStoreTransfersScreen, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool Ecom
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skFeatureEcom, false);
            set
            {
                if (Ecom != value)
                {
                    _settingsManager.setSetting(SettingKeys.skFeatureEcom, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool NewManagementTab
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skFeatureNewManagementTab, false);
            set
            {
                if (NewManagementTab != value)
                {
                    _settingsManager.setSetting(SettingKeys.skFeatureNewManagementTab, value);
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
