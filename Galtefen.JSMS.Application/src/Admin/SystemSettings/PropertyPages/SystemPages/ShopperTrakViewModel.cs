/*
 * Exposes the ShopperTrak settings as bindable properties, each tied to one settings key. Each
 * getter calls the typed getSettingAs method for its key with a default. Each setter calls Set
 * with three things: the current value read back through the getter, the incoming value, and a
 * lambda that stores a value under that same key. A property therefore never drifts from the
 * setting it names, provided getter and setter keep using the same key.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of ShopperTrakPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class ShopperTrakViewModel : BaseSettingsViewModel
    {
        /// <summary>
        /// The manager is handed to the base class, whose _settingsManager field every getter and
        /// setter below uses.
        /// </summary>
        public ShopperTrakViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public bool Enabled
        {
            // A setting that was never stored reads as false, so the interface shows as off until
            // it is switched on.
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemShopperTrakIntefaceEnabled, false);
            // Set gets the current value by calling the getter, so each assignment also does a
            // settings read before the write lambda is handed over.
            set => Set(Enabled, value, v => _settingsManager.setSetting(SettingKeys.skSystemShopperTrakIntefaceEnabled, v));
        }

        public int TypeInterface
        {
            // An unset type reads as 0. No range check is done in this class, so the permitted
            // values are up to the editor and whatever reads the setting.
            get => _settingsManager.getSettingAsInt(SettingKeys.skSystemShopperTrakTypeInterface, 0);
            set => Set(TypeInterface, value, v => _settingsManager.setSetting(SettingKeys.skSystemShopperTrakTypeInterface, v));
        }

        public string StoreId
        {
            // An unset string reads as an empty string rather than null. Every text property below
            // follows the same rule, each with its own key.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemShopperTrakStoreId, "");
            set => Set(StoreId, value, v => _settingsManager.setSetting(SettingKeys.skSystemShopperTrakStoreId, v));
        }

        public string LocalAddress
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemShopperTrakLocalAddress, "");
            set => Set(LocalAddress, value, v => _settingsManager.setSetting(SettingKeys.skSystemShopperTrakLocalAddress, v));
        }

        public string SFTPServerAddress
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemShopperTrakSFTPServerAddress, "");
            set => Set(SFTPServerAddress, value, v => _settingsManager.setSetting(SettingKeys.skSystemShopperTrakSFTPServerAddress, v));
        }

        public string SFTPServerUser
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemShopperTrakSFTPServerUser, "");
            set => Set(SFTPServerUser, value, v => _settingsManager.setSetting(SettingKeys.skSystemShopperTrakSFTPServerUser, v));
        }

        public string SFTPServerPassword
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemShopperTrakSFTPServerPassword, "");
            set => Set(SFTPServerPassword, value, v => _settingsManager.setSetting(SettingKeys.skSystemShopperTrakSFTPServerPassword, v));
        }

        public string APIUrl
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemShopperTrakAPIUrl, "");
            // The URL is kept as a plain string, and no format check is done here.
            set => Set(APIUrl, value, v => _settingsManager.setSetting(SettingKeys.skSystemShopperTrakAPIUrl, v));
        }

        public string APIUser
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemShopperTrakAPIUser, "");
            set => Set(APIUser, value, v => _settingsManager.setSetting(SettingKeys.skSystemShopperTrakAPIUser, v));
        }

        public string APIPass
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemShopperTrakAPIPass, "");
            // The last property follows the same read-through pattern as the rest: getter default
            // "" and setter keyed to skSystemShopperTrakAPIPass.
            set => Set(APIPass, value, v => _settingsManager.setSetting(SettingKeys.skSystemShopperTrakAPIPass, v));
        }
    }
}
