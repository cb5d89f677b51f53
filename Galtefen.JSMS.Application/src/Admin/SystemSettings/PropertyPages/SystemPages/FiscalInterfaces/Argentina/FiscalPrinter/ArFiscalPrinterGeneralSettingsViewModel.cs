/*
 * Exposes one decimal setting, stored in a SettingsManager, as a property a view can bind to. Each
 * read goes to the manager with a default of zero, and each change is written back and announced
 * through PropertyChanged.
 */
using Galtefen.JSMS.Application.Annotations;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Argentina.FiscalPrinter
{
    public class ArFiscalPrinterGeneralSettingsViewModel:INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Values are not cached here, so every get asks this manager again.
        /// </summary>
        private SettingsManager _settingsManager;
        #endregion

        #region Constructors

        public ArFiscalPrinterGeneralSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        #endregion

        #region Persistent Properties
        public decimal FacturaBMinimum
        {
            get => _settingsManager.getSettingAsDecimal(SettingKeys.skSystemFiscalInterfaceArgentinaRequireCustomerInfoForFacturaBOver, decimal.Zero);
            set
            {
                // The getter reads the stored value, so assigning the same amount, for example 0
                // when nothing is stored, writes nothing and raises no event.
                if (this.FacturaBMinimum != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceArgentinaRequireCustomerInfoForFacturaBOver, value);
                    this.OnPropertyChanged(nameof(FacturaBMinimum));
                }
            }
        }
        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying to a local means an unsubscribe between the null check and the call cannot
            // leave it null.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

    }
}
