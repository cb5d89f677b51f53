/*
 * Maps the GTI interface fields, one bool, one int and seven strings, to system setting keys,
 * caching nothing. Each getter reads the settings manager with a typed accessor and a fallback.
 * Each setter gives Set the stored value, the new one, and a callback that writes under the same
 * key. The typed accessors let the page bind the check box and the spin editor directly to bool
 * and int values.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    /// <summary>
    /// View model of CrGTIInterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class CrGTIInterfaceSettingsViewModel : BaseSettingsViewModel
    {
        public CrGTIInterfaceSettingsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public bool Enabled
        {
            // False is the fallback, so until the key is written the interface reads as switched
            // off and the check box shows cleared.
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIEnabled, false);
            // Reading Enabled calls the getter, so the value passed to Set as the current one is
            // the stored setting, not a cached copy.
            set => Set(Enabled, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIEnabled, v));
        }

        public string UserName
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIUserName, "");
            set => Set(UserName, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIUserName, v));
        }

        public string Password
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIPassword, "");
            set => Set(Password, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIPassword, v));
        }

        public int NumCuenta
        {
            // Read with the int accessor and 0 as the fallback, so an unset key shows 0 in the
            // spin editor.
            get => _settingsManager.getSettingAsInt(SettingKeys.skSystemFiscalInterfaceCostaRicaGTINumCuenta, 0);
            // The int is passed to setSetting unconverted. Turning the spin editor's value into
            // this int is done by the page's formatting-enabled binding.
            set => Set(NumCuenta, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTINumCuenta, v));
        }

        public string Sucursal
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaGTISucursal, "");
            set => Set(Sucursal, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTISucursal, v));
        }

        public string Terminal
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaGTITerminal, "");
            set => Set(Terminal, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTITerminal, v));
        }

        public string Ambiente
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIAmbiente, "");
            set => Set(Ambiente, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIAmbiente, v));
        }

        public string URLPruebas
        {
            // URLPruebas and URLProductivo are two separate keys. This code does not choose
            // between them, and Ambiente is stored as free text.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIURLPruebas, "");
            set => Set(URLPruebas, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIURLPruebas, v));
        }

        public string URLProductivo
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIURLProductivo, "");
            set => Set(URLProductivo, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIURLProductivo, v));
        }
    }
}
