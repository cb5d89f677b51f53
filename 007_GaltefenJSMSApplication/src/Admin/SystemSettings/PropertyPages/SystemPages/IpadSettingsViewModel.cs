using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of IpadSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class IpadSettingsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public IpadSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public bool ShowSupport
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemIPadShowSupport, false);
            set
            {
                if (ShowSupport != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemIPadShowSupport, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool SendExternalNumberAsEan
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemIPadSendExternalNumberasEan, false);
            set
            {
                if (SendExternalNumberAsEan != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemIPadSendExternalNumberasEan, value);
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
