using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of BoliviaControlCodesPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class BoliviaControlCodesViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public BoliviaControlCodesViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public bool Enabled
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skInvoiceBoliviaControlCodesEnabled, false);
            set
            {
                if (Enabled != value)
                {
                    _settingsManager.setSetting(SettingKeys.skInvoiceBoliviaControlCodesEnabled, value);
                    OnPropertyChanged();
                }
            }
        }

        public string EmiterNit
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skInvoiceBoliviaControlCodesEmiterNit, "");
            set
            {
                if (EmiterNit != value)
                {
                    _settingsManager.setSetting(SettingKeys.skInvoiceBoliviaControlCodesEmiterNit, value);
                    OnPropertyChanged();
                }
            }
        }

        public string AuthorizationNumber
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skInvoiceBoliviaControlCodesAuthorizationNumber, "");
            set
            {
                if (AuthorizationNumber != value)
                {
                    _settingsManager.setSetting(SettingKeys.skInvoiceBoliviaControlCodesAuthorizationNumber, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Key
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skInvoiceBoliviaControlCodesKey, "");
            set
            {
                if (Key != value)
                {
                    _settingsManager.setSetting(SettingKeys.skInvoiceBoliviaControlCodesKey, value);
                    OnPropertyChanged();
                }
            }
        }

        public string LimitDate
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skInvoiceBoliviaControlCodesLimitDate, "");
            set
            {
                if (LimitDate != value)
                {
                    _settingsManager.setSetting(SettingKeys.skInvoiceBoliviaControlCodesLimitDate, value);
                    OnPropertyChanged();
                }
            }
        }

        public string CreditNoteAuthorizationNumber
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skInvoiceBoliviaControlCodesCreditNoteAuthorizationNumber, "");
            set
            {
                if (CreditNoteAuthorizationNumber != value)
                {
                    _settingsManager.setSetting(SettingKeys.skInvoiceBoliviaControlCodesCreditNoteAuthorizationNumber, value);
                    OnPropertyChanged();
                }
            }
        }

        public string CreditNoteKey
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skInvoiceBoliviaControlCodesCreditNoteKey, "");
            set
            {
                if (CreditNoteKey != value)
                {
                    _settingsManager.setSetting(SettingKeys.skInvoiceBoliviaControlCodesCreditNoteKey, value);
                    OnPropertyChanged();
                }
            }
        }

        public string CreditNoteLimitDate
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skInvoiceBoliviaControlCodesCreditNoteLimitDate, "");
            set
            {
                if (CreditNoteLimitDate != value)
                {
                    _settingsManager.setSetting(SettingKeys.skInvoiceBoliviaControlCodesCreditNoteLimitDate, value);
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
