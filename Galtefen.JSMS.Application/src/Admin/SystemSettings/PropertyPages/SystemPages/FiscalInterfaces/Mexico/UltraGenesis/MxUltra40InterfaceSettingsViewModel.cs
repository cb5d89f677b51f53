/*
 * Exposes nineteen Ultra 4.0 settings as bindable properties: one bool switch and eighteen strings
 * for the environment, two parallel credential-and-queue groups, sender fiscal data and store
 * fields. Each property pairs a getter that reads one SettingKeys entry with a setter. The setter
 * hands Set the current value, the new value and a lambda that writes that same key. A new
 * property must use one key in both accessors, or edits would be written under one key and read
 * back from another.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Mexico.UltraGenesis
{
    /// <summary>
    /// View model of MxUltra40InterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class MxUltra40InterfaceSettingsViewModel : BaseSettingsViewModel
    {
        /// <summary>
        /// Only forwards the manager to the base, where the accessors reach it as _settingsManager;
        /// nothing is read or cached during construction.
        /// </summary>
        public MxUltra40InterfaceSettingsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public bool Facturacion
        {
            // false is the fallback passed to getSettingAsBool; the check box shows unchecked
            // whenever that value comes back.
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Facturacion, false);
            // Facturacion on the right calls the getter again, so Set receives the value stored
            // before this write. The lambda gets the value to write as v and stores it under the
            // same key the getter reads.
            set => Set(Facturacion, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Facturacion, v));
        }

        public string Ambiente
        {
            // A free-text string; nothing in this class limits its values or ties it to the Dev or
            // Pro group below.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Ambiente, "");
            set => Set(Ambiente, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Ambiente, v));
        }

        /// <summary>
        /// AccessKeyDev through QueueARNDev form the Dev group of five settings, and AccessKeyPro
        /// through QueueARNPro repeat them with Pro keys. Each property has its own key, so a
        /// change to one group never touches the other.
        /// </summary>
        public string AccessKeyDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40AccessKeyDev, "");
            set => Set(AccessKeyDev, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40AccessKeyDev, v));
        }

        public string SecretKeyDev
        {
            // The secret goes through the same string getter and setter as every other field;
            // nothing here masks or transforms it.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40SecretKeyDev, "");
            set => Set(SecretKeyDev, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40SecretKeyDev, v));
        }

        public string TopicARNDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TopicARNDev, "");
            set => Set(TopicARNDev, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TopicARNDev, v));
        }

        public string QueueNameDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40QueueNameDev, "");
            set => Set(QueueNameDev, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40QueueNameDev, v));
        }

        public string QueueARNDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40QueueARNDev, "");
            set => Set(QueueARNDev, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40QueueARNDev, v));
        }

        /// <summary>
        /// Start of the Pro group, which mirrors the Dev group field for field; keep the two in
        /// step when adding a setting to either.
        /// </summary>
        public string AccessKeyPro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40AccessKeyPro, "");
            set => Set(AccessKeyPro, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40AccessKeyPro, v));
        }

        public string SecretKeyPro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40SecretKeyPro, "");
            set => Set(SecretKeyPro, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40SecretKeyPro, v));
        }

        public string TopicARNPro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TopicARNPro, "");
            set => Set(TopicARNPro, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TopicARNPro, v));
        }

        public string QueueNamePro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40QueueNamePro, "");
            set => Set(QueueNamePro, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40QueueNamePro, v));
        }

        public string QueueARNPro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40QueueARNPro, "");
            set => Set(QueueARNPro, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40QueueARNPro, v));
        }

        /// <summary>
        /// Razon, RFC, Regimen and CP hold the sender's fiscal data as plain strings, with no
        /// format checks in this class.
        /// </summary>
        public string Razon
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Razon, "");
            set => Set(Razon, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Razon, v));
        }

        public string RFC
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40RFC, "");
            set => Set(RFC, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40RFC, v));
        }

        public string Regimen
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Regimen, "");
            set => Set(Regimen, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Regimen, v));
        }

        public string CP
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40CP, "");
            set => Set(CP, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40CP, v));
        }

        /// <summary>
        /// TiendaCharm, TiendaSAP and TiendaDireccion are the store fields; like the rest, they
        /// pass an empty string as fallback and are written exactly as given.
        /// </summary>
        public string TiendaCharm
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TiendaCharm, "");
            set => Set(TiendaCharm, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TiendaCharm, v));
        }

        public string TiendaSAP
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TiendaSAP, "");
            set => Set(TiendaSAP, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TiendaSAP, v));
        }

        public string TiendaDireccion
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TiendaDireccion, "");
            set => Set(TiendaDireccion, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TiendaDireccion, v));
        }
    }
}
