/*
 * Maps each of ten Facel connection fields to its own system setting key and keeps no field of its
 * own. A getter reads the setting through the settings manager on every call. A setter hands Set
 * three things: the value currently stored, the incoming value, and a callback that writes the new
 * value under the same key. Because the view model caches nothing, what the page shows is whatever
 * the settings manager returns for that key at the moment it is read.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    /// <summary>
    /// View model of CrFacelInterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class CrFacelInterfaceSettingsViewModel : BaseSettingsViewModel
    {
        /// <summary>
        /// The manager goes to the base class, and every property below reaches it as
        /// _settingsManager.
        /// </summary>
        public CrFacelInterfaceSettingsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public string UserName
        {
            // The second argument is the fallback passed to the manager, so a key that was never
            // written shows as an empty editor.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelUserName, "");
            // Reading UserName here calls the getter, so each write first reads the stored value
            // to hand to Set. The getter and setter must use the same key, or the value handed to
            // Set would come from a different setting than the one being written.
            set => Set(UserName, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelUserName, v));
        }

        public string Password
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelPassword, "");
            // Goes through the same string read and write path as every other field. The view
            // model applies no masking or encoding of its own.
            set => Set(Password, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelPassword, v));
        }

        public string AppCodigo
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelAppCodigo, "");
            set => Set(AppCodigo, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelAppCodigo, v));
        }

        public string CiaId
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelCiaId, "");
            set => Set(CiaId, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelCiaId, v));
        }

        public string CiaIdentifiacion
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelCiaIdentifiacion, "");
            // The page's binding refers to this property by its exact name as a string. Renaming
            // the property therefore also means changing that string.
            set => Set(CiaIdentifiacion, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelCiaIdentifiacion, v));
        }

        public string SurcusalId
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelSurcusalId, "");
            // The same rule applies to this spelling. The property name, the binding string and
            // the key name all keep SurcusalId as written.
            set => Set(SurcusalId, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelSurcusalId, v));
        }

        public string TerminalId
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelTerminalId, "");
            set => Set(TerminalId, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelTerminalId, v));
        }

        public string SerieId
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelSerieId, "");
            set => Set(SerieId, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelSerieId, v));
        }

        public string SendInvoiceUrl
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelSendInvoiceUrl, "");
            // Stored exactly as typed. Nothing here parses the text into a Uri.
            set => Set(SendInvoiceUrl, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelSendInvoiceUrl, v));
        }

        public string TokenUrl
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelTokenUrl, "");
            set => Set(TokenUrl, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelTokenUrl, v));
        }
    }
}
