using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    /// <summary>
    /// View model of CrGTIInterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class CrGTIInterfaceSettingsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public CrGTIInterfaceSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public bool Enabled
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIEnabled, false);
            set
            {
                if (Enabled != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIEnabled, value);
                    OnPropertyChanged();
                }
            }
        }

        public string UserName
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIUserName, "");
            set
            {
                if (UserName != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIUserName, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Password
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIPassword, "");
            set
            {
                if (Password != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIPassword, value);
                    OnPropertyChanged();
                }
            }
        }

        public int NumCuenta
        {
            get => _settingsManager.getSettingAsInt(SettingKeys.skSystemFiscalInterfaceCostaRicaGTINumCuenta, 0);
            set
            {
                if (NumCuenta != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTINumCuenta, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Sucursal
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaGTISucursal, "");
            set
            {
                if (Sucursal != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTISucursal, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Terminal
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaGTITerminal, "");
            set
            {
                if (Terminal != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTITerminal, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Ambiente
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIAmbiente, "");
            set
            {
                if (Ambiente != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIAmbiente, value);
                    OnPropertyChanged();
                }
            }
        }

        public string URLPruebas
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIURLPruebas, "");
            set
            {
                if (URLPruebas != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIURLPruebas, value);
                    OnPropertyChanged();
                }
            }
        }

        public string URLProductivo
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIURLProductivo, "");
            set
            {
                if (URLProductivo != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIURLProductivo, value);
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
