using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers
{
    /// <summary>
    /// View model of CharmPrinterSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class CharmPrinterSettingsViewModel : BaseSettingsViewModel
    {
        public CharmPrinterSettingsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public string OverridePageSettings
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemReceiptPrintingOverridePageSettings, "");
            set => Set(OverridePageSettings, value, v => _settingsManager.setSetting(SettingKeys.skSystemReceiptPrintingOverridePageSettings, v));
        }
    }
}
