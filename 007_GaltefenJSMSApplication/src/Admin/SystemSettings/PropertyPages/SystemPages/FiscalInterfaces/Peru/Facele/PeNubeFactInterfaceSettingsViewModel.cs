using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Peru.Facele
{
    /// <summary>
    /// View model of PeNubeFactInterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class PeNubeFactInterfaceSettingsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public PeNubeFactInterfaceSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public string Ruta
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruNubeFactRuta, "");
            set
            {
                if (Ruta != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruNubeFactRuta, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Token
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruNubeFactToken, "");
            set
            {
                if (Token != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruNubeFactToken, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Airport
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruNubeFactAirport, "");
            set
            {
                if (Airport != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruNubeFactAirport, value);
                    OnPropertyChanged();
                }
            }
        }

        public string TopBrands
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruNubeFactTopBrands, "");
            set
            {
                if (TopBrands != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruNubeFactTopBrands, value);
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
