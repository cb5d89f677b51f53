using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers.ReceiptTemplates
{
    /// <summary>
    /// View model of FiscalGiftReceiptTemplatePropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class FiscalGiftReceiptTemplateViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public FiscalGiftReceiptTemplateViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public string GiftReceiptTemplate
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalGiftReceiptTemplate, "");
            set
            {
                if (GiftReceiptTemplate != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalGiftReceiptTemplate, value);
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
