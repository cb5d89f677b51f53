using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.MallInterfaces
{
    /// <summary>
    /// View model of SAPUltraMallInterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class SAPUltraMallInterfaceSettingsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public SAPUltraMallInterfaceSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public bool Enabled
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemMallInterfaceSAPUltraEnabled, false);
            set
            {
                if (Enabled != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraEnabled, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Ambiente
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraAmbiente, "");
            set
            {
                if (Ambiente != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraAmbiente, value);
                    OnPropertyChanged();
                }
            }
        }

        public string POSdev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraPOSdev, "");
            set
            {
                if (POSdev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraPOSdev, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Userdev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraUserdev, "");
            set
            {
                if (Userdev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraUserdev, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Passdev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraPassdev, "");
            set
            {
                if (Passdev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraPassdev, value);
                    OnPropertyChanged();
                }
            }
        }

        public string POSpro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraPOSpro, "");
            set
            {
                if (POSpro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraPOSpro, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Userpro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraUserpro, "");
            set
            {
                if (Userpro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraUserpro, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Passpro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraPasspro, "");
            set
            {
                if (Passpro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraPasspro, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool GiftCardUltraEnabled
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemGiftCardProviderUltraEnabled, false);
            set
            {
                if (GiftCardUltraEnabled != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemGiftCardProviderUltraEnabled, value);
                    OnPropertyChanged();
                }
            }
        }

        public string VtolPOS
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolPOS, "");
            set
            {
                if (VtolPOS != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceVtolPOS, value);
                    OnPropertyChanged();
                }
            }
        }

        public string VtolAmbiente
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolAmbiente, "");
            set
            {
                if (VtolAmbiente != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceVtolAmbiente, value);
                    OnPropertyChanged();
                }
            }
        }

        public string VtolHostProd
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolHostProd, "");
            set
            {
                if (VtolHostProd != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceVtolHostProd, value);
                    OnPropertyChanged();
                }
            }
        }

        public string VtolHostCalidad
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolHostCalidad, "");
            set
            {
                if (VtolHostCalidad != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceVtolHostCalidad, value);
                    OnPropertyChanged();
                }
            }
        }

        public string VtolPuerto
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolPuerto, "");
            set
            {
                if (VtolPuerto != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceVtolPuerto, value);
                    OnPropertyChanged();
                }
            }
        }

        public string VtolCompTimeout
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolCompTimeout, "");
            set
            {
                if (VtolCompTimeout != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceVtolCompTimeout, value);
                    OnPropertyChanged();
                }
            }
        }

        public string VtolResTimeout
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolResTimeout, "");
            set
            {
                if (VtolResTimeout != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceVtolResTimeout, value);
                    OnPropertyChanged();
                }
            }
        }

        public string VtolApiPiorpi
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolApiPiorpi, "");
            set
            {
                if (VtolApiPiorpi != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceVtolApiPiorpi, value);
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
