/*
 * Exposes the station default settings as bindable properties for the station defaults page. Each
 * property pairs a getter that reads one setting key, with an empty string or false as fallback,
 * and a setter that hands the getter's current value, the new value and a write lambda to the base
 * class's Set. Because nothing is cached, a value changed elsewhere in the same settings manager
 * shows up on the next read.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.StationPages
{
    /// <summary>
    /// View model of StationDefaultsPropertyPage: it keeps no state of its own; every getter reads the station
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class StationDefaultsViewModel : BaseSettingsViewModel
    {
        /// <summary>
        /// The manager passed in decides which settings scope is read and written; the station page
        /// passes AppSession.settings.station.
        /// </summary>
        public StationDefaultsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public string DefaultReceiptPrinter
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skStationDefaultReceiptPrinter, "");
            // Set's first argument comes from calling this property's own getter, so it is the
            // value in the settings store at that moment, not a field.
            set => Set(DefaultReceiptPrinter, value, v => _settingsManager.setSetting(SettingKeys.skStationDefaultReceiptPrinter, v));
        }

        public string DefaultChecklistPrinter
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skStationDefaultChecklistPrinter, "");
            set => Set(DefaultChecklistPrinter, value, v => _settingsManager.setSetting(SettingKeys.skStationDefaultChecklistPrinter, v));
        }

        public string DefaultLocation
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skStationDefaultLocation, "");
            set => Set(DefaultLocation, value, v => _settingsManager.setSetting(SettingKeys.skStationDefaultLocation, v));
        }

        public bool ShowLocationPopup
        {
            // A setting that was never written reads as false, so the location popup check box
            // starts unchecked.
            get => _settingsManager.getSettingAsBool(SettingKeys.skStationShowLocationPopup, false);
            set => Set(ShowLocationPopup, value, v => _settingsManager.setSetting(SettingKeys.skStationShowLocationPopup, v));
        }

        public string PayWareTerminal
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skCPayWareTerminal, "");
            set => Set(PayWareTerminal, value, v => _settingsManager.setSetting(SettingKeys.skCPayWareTerminal, v));
        }

        public string AutoLoginUser
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skStationAutoLoginUser, "");
            set => Set(AutoLoginUser, value, v => _settingsManager.setSetting(SettingKeys.skStationAutoLoginUser, v));
        }

        public string AutoLoginPassword
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skStationAutoLoginPassword, "");
            set => Set(AutoLoginPassword, value, v => _settingsManager.setSetting(SettingKeys.skStationAutoLoginPassword, v));
        }

        public bool DisableAutoLogout
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skStationUseAutologout, false);
            set => Set(DisableAutoLogout, value, v => _settingsManager.setSetting(SettingKeys.skStationUseAutologout, v));
        }
    }
}
