using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Mexico.UltraGenesis
{
    /// <summary>
    /// View model of MxUltraGenesisInterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class MxUltraGenesisInterfaceSettingsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public MxUltraGenesisInterfaceSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public bool Enabled
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisEnabled, false);
            set
            {
                if (Enabled != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisEnabled, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Usuario
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisUsuario, "");
            set
            {
                if (Usuario != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisUsuario, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Contrasena
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisContrasena, "");
            set
            {
                if (Contrasena != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisContrasena, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Ambiente
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisAmbiente, "");
            set
            {
                if (Ambiente != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisAmbiente, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Razon
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRazon, "");
            set
            {
                if (Razon != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRazon, value);
                    OnPropertyChanged();
                }
            }
        }

        public string RFC
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRFC, "");
            set
            {
                if (RFC != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRFC, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Regimen
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRegimen, "");
            set
            {
                if (Regimen != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRegimen, value);
                    OnPropertyChanged();
                }
            }
        }

        public string CP
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisCP, "");
            set
            {
                if (CP != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisCP, value);
                    OnPropertyChanged();
                }
            }
        }

        public string RutaComprobantes
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRutaComprobantes, "");
            set
            {
                if (RutaComprobantes != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRutaComprobantes, value);
                    OnPropertyChanged();
                }
            }
        }

        public string TituloCorreo
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisTituloCorreo, "");
            set
            {
                if (TituloCorreo != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisTituloCorreo, value);
                    OnPropertyChanged();
                }
            }
        }

        public string MensajeCorreo
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisMensajeCorreo, "");
            set
            {
                if (MensajeCorreo != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisMensajeCorreo, value);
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
