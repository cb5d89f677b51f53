/*
 * Exposes every Bolivia GuruSoft interface setting as a bindable property, each paired with one
 * SettingKeys constant. Getters call the settings manager on each read. Setters pass the current
 * value, the new value and a writer lambda to the base class Set helper, and the lambda stores the
 * value under the same key. One boolean switch sits beside the string properties, which form a
 * production group, a group with the Dev suffix and matching names, and issuer fields with no Dev
 * counterpart. Because nothing is cached here, two reads of one property make two calls to the
 * settings manager.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    /// <summary>
    /// View model of BoGuruSoftInterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class BoGuruSoftInterfaceSettingsViewModel : BaseSettingsViewModel
    {
        /// <summary>
        /// _settingsManager, used by every accessor below, is not declared in this class; the
        /// constructor only passes mgr on to the base.
        /// </summary>
        public BoGuruSoftInterfaceSettingsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        /// <summary>
        /// Enabled reads with getSettingAsBool, and every other property reads with
        /// getSettingAsString, so changing a setting's type means changing its getter call as well.
        /// </summary>
        public bool Enabled
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftEnabled, false);
            // For a ticked check box, the binding calls this setter with true. The getter runs
            // first and supplies the stored value as Set's first argument, then true follows, then
            // a writer that stores its argument under the Enabled key. Whether the writer runs is
            // left to Set.
            set => Set(Enabled, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftEnabled, v));
        }

        /// <summary>
        /// The getter and setter of each property must name the same key; if they differed, an edit
        /// would be stored under one key while the page kept reading another.
        /// </summary>
        public string Ambiente
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftAmbiente, "");
            set => Set(Ambiente, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftAmbiente, v));
        }

        public string Usuario
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUsuario, "");
            set => Set(Usuario, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUsuario, v));
        }

        public string Login
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftLogin, "");
            set => Set(Login, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftLogin, v));
        }

        public string Url
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrl, "");
            set => Set(Url, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrl, v));
        }

        public string UrlLogin
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlLogin, "");
            set => Set(UrlLogin, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlLogin, v));
        }

        public string UrlXmlPdf
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlXmlPdf, "");
            set => Set(UrlXmlPdf, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlXmlPdf, v));
        }

        /// <summary>
        /// The Dev properties repeat Usuario, Login, Url, UrlLogin and UrlXmlPdf under keys of
        /// their own, so the two groups hold separate values side by side. Ambiente has no Dev
        /// twin.
        /// </summary>
        public string UsuarioDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUsuarioDev, "");
            set => Set(UsuarioDev, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUsuarioDev, v));
        }

        public string LoginDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftLoginDev, "");
            set => Set(LoginDev, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftLoginDev, v));
        }

        public string UrlDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlDev, "");
            set => Set(UrlDev, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlDev, v));
        }

        public string UrlLoginDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlLoginDev, "");
            set => Set(UrlLoginDev, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlLoginDev, v));
        }

        public string UrlXmlPdfDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlXmlPdfDev, "");
            set => Set(UrlXmlPdfDev, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlXmlPdfDev, v));
        }

        /// <summary>
        /// From here on each field has one key only, with no Dev twin.
        /// </summary>
        public string Email
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftEmail, "");
            set => Set(Email, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftEmail, v));
        }

        public string RazonSocial
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftRazonSocial, "");
            set => Set(RazonSocial, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftRazonSocial, v));
        }

        public string NIT
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftNIT, "");
            set => Set(NIT, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftNIT, v));
        }

        public string Leyenda
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftLeyenda, "");
            set => Set(Leyenda, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftLeyenda, v));
        }

        public string CodigSucursal
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftCodigSucursal, "");
            set => Set(CodigSucursal, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftCodigSucursal, v));
        }

        public string CodigPuntoVenta
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftCodigPuntoVenta, "");
            set => Set(CodigPuntoVenta, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftCodigPuntoVenta, v));
        }

        /// <summary>
        /// The writer passes the value on exactly as the binding supplies it; this class neither
        /// trims nor checks any string before storing it.
        /// </summary>
        public string ActividadEconomica
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftActividadEconomica, "");
            set => Set(ActividadEconomica, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftActividadEconomica, v));
        }
    }
}
