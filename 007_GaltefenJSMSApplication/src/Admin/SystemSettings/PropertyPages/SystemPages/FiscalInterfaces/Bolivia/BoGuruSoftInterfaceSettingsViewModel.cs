using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    /// <summary>
    /// View model of BoGuruSoftInterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class BoGuruSoftInterfaceSettingsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public BoGuruSoftInterfaceSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public bool Enabled
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftEnabled, false);
            set
            {
                if (Enabled != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftEnabled, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Ambiente
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftAmbiente, "");
            set
            {
                if (Ambiente != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftAmbiente, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Usuario
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUsuario, "");
            set
            {
                if (Usuario != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUsuario, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Login
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftLogin, "");
            set
            {
                if (Login != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftLogin, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Url
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrl, "");
            set
            {
                if (Url != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrl, value);
                    OnPropertyChanged();
                }
            }
        }

        public string UrlLogin
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlLogin, "");
            set
            {
                if (UrlLogin != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlLogin, value);
                    OnPropertyChanged();
                }
            }
        }

        public string UrlXmlPdf
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlXmlPdf, "");
            set
            {
                if (UrlXmlPdf != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlXmlPdf, value);
                    OnPropertyChanged();
                }
            }
        }

        public string UsuarioDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUsuarioDev, "");
            set
            {
                if (UsuarioDev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUsuarioDev, value);
                    OnPropertyChanged();
                }
            }
        }

        public string LoginDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftLoginDev, "");
            set
            {
                if (LoginDev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftLoginDev, value);
                    OnPropertyChanged();
                }
            }
        }

        public string UrlDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlDev, "");
            set
            {
                if (UrlDev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlDev, value);
                    OnPropertyChanged();
                }
            }
        }

        public string UrlLoginDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlLoginDev, "");
            set
            {
                if (UrlLoginDev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlLoginDev, value);
                    OnPropertyChanged();
                }
            }
        }

        public string UrlXmlPdfDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlXmlPdfDev, "");
            set
            {
                if (UrlXmlPdfDev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftUrlXmlPdfDev, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Email
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftEmail, "");
            set
            {
                if (Email != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftEmail, value);
                    OnPropertyChanged();
                }
            }
        }

        public string RazonSocial
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftRazonSocial, "");
            set
            {
                if (RazonSocial != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftRazonSocial, value);
                    OnPropertyChanged();
                }
            }
        }

        public string NIT
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftNIT, "");
            set
            {
                if (NIT != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftNIT, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Leyenda
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftLeyenda, "");
            set
            {
                if (Leyenda != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftLeyenda, value);
                    OnPropertyChanged();
                }
            }
        }

        public string CodigSucursal
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftCodigSucursal, "");
            set
            {
                if (CodigSucursal != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftCodigSucursal, value);
                    OnPropertyChanged();
                }
            }
        }

        public string CodigPuntoVenta
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftCodigPuntoVenta, "");
            set
            {
                if (CodigPuntoVenta != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftCodigPuntoVenta, value);
                    OnPropertyChanged();
                }
            }
        }

        public string ActividadEconomica
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftActividadEconomica, "");
            set
            {
                if (ActividadEconomica != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceBoliviaGuruSoftActividadEconomica, value);
                    OnPropertyChanged();
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
