using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers.ReceiptTemplates
{
    /// <summary>
    /// View model of FiscalGiftReceiptTemplatePropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class FiscalGiftReceiptTemplateViewModel : BaseSettingsViewModel
    {
        public FiscalGiftReceiptTemplateViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public string GiftReceiptTemplate
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalGiftReceiptTemplate, "");
            set => Set(GiftReceiptTemplate, value, v => _settingsManager.setSetting(SettingKeys.skSystemFiscalGiftReceiptTemplate, v));
        }
    }
}
