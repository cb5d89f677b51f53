using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers
{
    /// <summary>
    /// View model of CharmPrinterSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class CharmPrinterSettingsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public CharmPrinterSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public string OverridePageSettings
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemReceiptPrintingOverridePageSettings, "");
            set
            {
                if (OverridePageSettings != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemReceiptPrintingOverridePageSettings, value);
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
