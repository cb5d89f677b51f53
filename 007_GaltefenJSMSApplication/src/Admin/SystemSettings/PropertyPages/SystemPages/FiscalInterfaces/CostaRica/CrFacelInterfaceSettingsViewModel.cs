using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    /// <summary>
    /// View model of CrFacelInterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class CrFacelInterfaceSettingsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public CrFacelInterfaceSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public string UserName
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelUserName, "");
            set
            {
                if (UserName != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelUserName, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Password
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelPassword, "");
            set
            {
                if (Password != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelPassword, value);
                    OnPropertyChanged();
                }
            }
        }

        public string AppCodigo
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelAppCodigo, "");
            set
            {
                if (AppCodigo != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelAppCodigo, value);
                    OnPropertyChanged();
                }
            }
        }

        public string CiaId
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelCiaId, "");
            set
            {
                if (CiaId != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelCiaId, value);
                    OnPropertyChanged();
                }
            }
        }

        public string CiaIdentifiacion
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelCiaIdentifiacion, "");
            set
            {
                if (CiaIdentifiacion != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelCiaIdentifiacion, value);
                    OnPropertyChanged();
                }
            }
        }

        public string SurcusalId
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelSurcusalId, "");
            set
            {
                if (SurcusalId != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelSurcusalId, value);
                    OnPropertyChanged();
                }
            }
        }

        public string TerminalId
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelTerminalId, "");
            set
            {
                if (TerminalId != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelTerminalId, value);
                    OnPropertyChanged();
                }
            }
        }

        public string SerieId
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelSerieId, "");
            set
            {
                if (SerieId != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelSerieId, value);
                    OnPropertyChanged();
                }
            }
        }

        public string SendInvoiceUrl
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelSendInvoiceUrl, "");
            set
            {
                if (SendInvoiceUrl != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelSendInvoiceUrl, value);
                    OnPropertyChanged();
                }
            }
        }

        public string TokenUrl
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelTokenUrl, "");
            set
            {
                if (TokenUrl != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaFacelTokenUrl, value);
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
