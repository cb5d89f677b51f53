using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Mexico.UltraGenesis
{
    /// <summary>
    /// View model of MxUltra40InterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class MxUltra40InterfaceSettingsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public MxUltra40InterfaceSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public bool Facturacion
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Facturacion, false);
            set
            {
                if (Facturacion != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Facturacion, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Ambiente
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Ambiente, "");
            set
            {
                if (Ambiente != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Ambiente, value);
                    OnPropertyChanged();
                }
            }
        }

        public string AccessKeyDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40AccessKeyDev, "");
            set
            {
                if (AccessKeyDev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40AccessKeyDev, value);
                    OnPropertyChanged();
                }
            }
        }

        public string SecretKeyDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40SecretKeyDev, "");
            set
            {
                if (SecretKeyDev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40SecretKeyDev, value);
                    OnPropertyChanged();
                }
            }
        }

        public string TopicARNDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TopicARNDev, "");
            set
            {
                if (TopicARNDev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TopicARNDev, value);
                    OnPropertyChanged();
                }
            }
        }

        public string QueueNameDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40QueueNameDev, "");
            set
            {
                if (QueueNameDev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40QueueNameDev, value);
                    OnPropertyChanged();
                }
            }
        }

        public string QueueARNDev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40QueueARNDev, "");
            set
            {
                if (QueueARNDev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40QueueARNDev, value);
                    OnPropertyChanged();
                }
            }
        }

        public string AccessKeyPro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40AccessKeyPro, "");
            set
            {
                if (AccessKeyPro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40AccessKeyPro, value);
                    OnPropertyChanged();
                }
            }
        }

        public string SecretKeyPro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40SecretKeyPro, "");
            set
            {
                if (SecretKeyPro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40SecretKeyPro, value);
                    OnPropertyChanged();
                }
            }
        }

        public string TopicARNPro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TopicARNPro, "");
            set
            {
                if (TopicARNPro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TopicARNPro, value);
                    OnPropertyChanged();
                }
            }
        }

        public string QueueNamePro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40QueueNamePro, "");
            set
            {
                if (QueueNamePro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40QueueNamePro, value);
                    OnPropertyChanged();
                }
            }
        }

        public string QueueARNPro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40QueueARNPro, "");
            set
            {
                if (QueueARNPro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40QueueARNPro, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Razon
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Razon, "");
            set
            {
                if (Razon != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Razon, value);
                    OnPropertyChanged();
                }
            }
        }

        public string RFC
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40RFC, "");
            set
            {
                if (RFC != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40RFC, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Regimen
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Regimen, "");
            set
            {
                if (Regimen != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Regimen, value);
                    OnPropertyChanged();
                }
            }
        }

        public string CP
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40CP, "");
            set
            {
                if (CP != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40CP, value);
                    OnPropertyChanged();
                }
            }
        }

        public string TiendaCharm
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TiendaCharm, "");
            set
            {
                if (TiendaCharm != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TiendaCharm, value);
                    OnPropertyChanged();
                }
            }
        }

        public string TiendaSAP
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TiendaSAP, "");
            set
            {
                if (TiendaSAP != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TiendaSAP, value);
                    OnPropertyChanged();
                }
            }
        }

        public string TiendaDireccion
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TiendaDireccion, "");
            set
            {
                if (TiendaDireccion != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TiendaDireccion, value);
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
