/*
 * Exposes eleven Ultra Genesis settings as bindable properties: one bool switch and ten strings
 * for the account, environment, issuer data, receipt path and e-mail texts. Every accessor pair
 * uses one SettingKeys entry for both the read and the write, with false or an empty string passed
 * as the fallback. Each setter hands Set the stored value, the new value and a writer lambda.
 * Adding a property means repeating this pattern with a matching key, plus a matching binding name
 * on the page.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Mexico.UltraGenesis
{
    /// <summary>
    /// View model of MxUltraGenesisInterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class MxUltraGenesisInterfaceSettingsViewModel : BaseSettingsViewModel
    {
        /// <summary>
        /// Passes the manager to the base, where the accessors reach it as _settingsManager;
        /// nothing is read during construction.
        /// </summary>
        public MxUltraGenesisInterfaceSettingsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public bool Enabled
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisEnabled, false);
            // Enabled on the right is the getter, so each write first reads the stored value to
            // hand to Set; the lambda then writes v under the same key.
            set => Set(Enabled, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisEnabled, v));
        }

        public string Usuario
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisUsuario, "");
            set => Set(Usuario, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisUsuario, v));
        }

        public string Contrasena
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisContrasena, "");
            // Kept as an ordinary string setting, read and written exactly like the non-secret
            // fields.
            set => Set(Contrasena, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisContrasena, v));
        }

        public string Ambiente
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisAmbiente, "");
            set => Set(Ambiente, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisAmbiente, v));
        }

        public string Razon
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRazon, "");
            set => Set(Razon, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRazon, v));
        }

        public string RFC
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRFC, "");
            set => Set(RFC, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRFC, v));
        }

        public string Regimen
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRegimen, "");
            set => Set(Regimen, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRegimen, v));
        }

        public string CP
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisCP, "");
            set => Set(CP, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisCP, v));
        }

        public string RutaComprobantes
        {
            // A path held as a plain string; this class does not check that it exists or is well
            // formed.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRutaComprobantes, "");
            set => Set(RutaComprobantes, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRutaComprobantes, v));
        }

        public string TituloCorreo
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisTituloCorreo, "");
            set => Set(TituloCorreo, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisTituloCorreo, v));
        }

        public string MensajeCorreo
        {
            // May contain line breaks from the memo editor; they are passed unchanged to the
            // single string setting.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisMensajeCorreo, "");
            set => Set(MensajeCorreo, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisMensajeCorreo, v));
        }
    }
}
