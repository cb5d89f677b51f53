/*
 * Presents four on/off feature switches as bindable bool properties over system settings. Each
 * property reads and writes one SettingKeys entry through the SettingsManager held by the base
 * class, and every getter passes false as its fallback. Each setter passes the stored value, the
 * new value and a write lambda to the inherited Set.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of FeatureFlagsSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class FeatureFlagsSettingsViewModel : BaseSettingsViewModel
    {
        public FeatureFlagsSettingsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public bool NewInvoiceDetailScreen
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skFeatureNewInvoiceDetailScreen, false);
            set => Set(NewInvoiceDetailScreen, value, v => _settingsManager.setSetting(SettingKeys.skFeatureNewInvoiceDetailScreen, v));
        }

        public bool InterStoreTransfersScreen
        {
            // This key is named skFeatureFlag… unlike the other three; the getter and setter must
            // keep using the same one.
            get => _settingsManager.getSettingAsBool(SettingKeys.skFeatureFlagInterStoreTransfersScreen, false);
            set => Set(InterStoreTransfersScreen, value, v => _settingsManager.setSetting(SettingKeys.skFeatureFlagInterStoreTransfersScreen, v));
        }

        public bool Ecom
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skFeatureEcom, false);
            set => Set(Ecom, value, v => _settingsManager.setSetting(SettingKeys.skFeatureEcom, v));
        }

        public bool NewManagementTab
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skFeatureNewManagementTab, false);
            set => Set(NewManagementTab, value, v => _settingsManager.setSetting(SettingKeys.skFeatureNewManagementTab, v));
        }
    }
}
