/*
 * Exposes four string settings of the NubeFact interface as properties that the page's text
 * editors bind to by name, so a rename here must be matched in those binding strings. Each
 * property uses one SettingKeys key in both its getter and its setter.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Peru.Facele
{
    /// <summary>
    /// View model of PeNubeFactInterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class PeNubeFactInterfaceSettingsViewModel : BaseSettingsViewModel
    {
        public PeNubeFactInterfaceSettingsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public string Ruta
        {
            // An empty string is passed as the fallback for reading this key.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruNubeFactRuta, "");
            // The current value, read through the getter, goes to Set with the new value and a
            // lambda that writes the same key; using one key in both directions lets a reread show
            // the edit.
            set => Set(Ruta, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruNubeFactRuta, v));
        }

        public string Token
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruNubeFactToken, "");
            set => Set(Token, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruNubeFactToken, v));
        }

        public string Airport
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruNubeFactAirport, "");
            set => Set(Airport, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruNubeFactAirport, v));
        }

        public string TopBrands
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruNubeFactTopBrands, "");
            set => Set(TopBrands, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruNubeFactTopBrands, v));
        }
    }
}
