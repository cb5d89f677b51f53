/*
 * Makes the Ultra POS interface settings bindable for UltraInterfacePropertyPage. The page binds
 * each editor to one property with OnPropertyChanged, so every edit on the page runs a setter and
 * reaches the settings manager at once. All reads and writes go through _settingsManager, which is
 * inherited from the base class.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of UltraInterfacePropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class UltraInterfaceViewModel : BaseSettingsViewModel
    {
        public UltraInterfaceViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public bool Enabled
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemInterfaceUltraPOSEnabled, false);
            // The current value comes from the getter, so each set reads the stored setting again
            // before the write action is handed to Set. An unset key reads as false.
            set => Set(Enabled, value, v => _settingsManager.setSetting(SettingKeys.skSystemInterfaceUltraPOSEnabled, v));
        }

        public string Url
        {
            // An unset URL is given an empty string as its default. Store id, both folders and the
            // report e-mail below use the same default.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemInterfaceUltraPOSUrl, "");
            set => Set(Url, value, v => _settingsManager.setSetting(SettingKeys.skSystemInterfaceUltraPOSUrl, v));
        }

        public string StoreId
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemInterfaceUltraPOSStoreId, "");
            set => Set(StoreId, value, v => _settingsManager.setSetting(SettingKeys.skSystemInterfaceUltraPOSStoreId, v));
        }

        public string FileImportFolder
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemInterfaceUltraPOSFileImportFolder, "");
            set => Set(FileImportFolder, value, v => _settingsManager.setSetting(SettingKeys.skSystemInterfaceUltraPOSFileImportFolder, v));
        }

        public string FileImportDoneFolder
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemInterfaceUltraPOSFileImportDoneFolder, "");
            set => Set(FileImportDoneFolder, value, v => _settingsManager.setSetting(SettingKeys.skSystemInterfaceUltraPOSFileImportDoneFolder, v));
        }

        public string FileImportReportEmail
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemInterfaceUltraPOSFileImportReportEmail, "");
            set => Set(FileImportReportEmail, value, v => _settingsManager.setSetting(SettingKeys.skSystemInterfaceUltraPOSFileImportReportEmail, v));
        }

        public string FileImportStyleNumberMaps
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemInterfaceUltraPOSFileImportStyleNumberMaps, "");
            // The bound memo edit's whole text, line breaks included, is passed as one string
            // value to a single setting.
            set => Set(FileImportStyleNumberMaps, value, v => _settingsManager.setSetting(SettingKeys.skSystemInterfaceUltraPOSFileImportStyleNumberMaps, v));
        }
    }
}
