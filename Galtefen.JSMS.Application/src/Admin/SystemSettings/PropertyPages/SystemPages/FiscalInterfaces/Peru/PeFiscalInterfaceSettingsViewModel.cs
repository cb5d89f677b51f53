/*
 * Exposes six string settings stored under the Peru JDM keys as properties, each using one
 * SettingKeys key in both its getter and its setter and passing an empty string as the read
 * fallback. Adding a field means a new key, a property here that follows the same get and Set
 * pattern, and a binding to it by name.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Peru
{
    /// <summary>
    /// View model of PeJDMInterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class PeFiscalInterfaceSettingsViewModel : BaseSettingsViewModel
    {
        public PeFiscalInterfaceSettingsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public string RUCEmisor
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMRUCEmisor, "");
            // Set receives the value currently stored, read back through the getter, alongside the
            // new value and a lambda that writes the RUCEmisor key.
            set => Set(RUCEmisor, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruJDMRUCEmisor, v));
        }

        /// <summary>
        /// The property is named SUCEmisor while its key spells SucEmisor, so a search by exact
        /// name finds only one of them.
        /// </summary>
        public string SUCEmisor
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMSucEmisor, "");
            set => Set(SUCEmisor, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruJDMSucEmisor, v));
        }

        public string VersionTXT
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMVersionTXT, "");
            set => Set(VersionTXT, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruJDMVersionTXT, v));
        }

        public string DirFile
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMDirFile, "");
            set => Set(DirFile, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruJDMDirFile, v));
        }

        public string UserID
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMUserID, "");
            set => Set(UserID, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruJDMUserID, v));
        }

        public string Password
        {
            // Read and written through the same string calls as the other properties.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMPassword, "");
            set => Set(Password, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruJDMPassword, v));
        }
    }
}
