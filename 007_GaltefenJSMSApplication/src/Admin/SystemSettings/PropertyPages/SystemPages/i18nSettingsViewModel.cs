using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of i18nSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class i18nSettingsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public i18nSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public string Language
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skLanguage, "");
            set
            {
                if (Language != value)
                {
                    _settingsManager.setSetting(SettingKeys.skLanguage, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool UseUSDForCurrency
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skUseUSDForCurrency, false);
            set
            {
                if (UseUSDForCurrency != value)
                {
                    _settingsManager.setSetting(SettingKeys.skUseUSDForCurrency, value);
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
