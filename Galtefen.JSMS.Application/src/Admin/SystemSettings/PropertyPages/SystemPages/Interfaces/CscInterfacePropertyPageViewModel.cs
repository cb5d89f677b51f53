/*
 * Exposes the CSC interface settings as bindable properties that read and write straight through
 * the SettingsManager, with no values cached in this class. Each getter asks the manager anew with
 * a fallback: "" for text, false for flags and 0 for ids. Each setter first reads the current
 * value through its own getter. It writes only when the new value differs, then raises
 * PropertyChanged under the property's name. A control bound here therefore sees the manager's
 * value on every read.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Application.Annotations;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Interfaces
{
    public class CscInterfacePropertyPageViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the only state the properties use; every get and set goes to it, so it must be set
        /// before any binding reads a property.
        /// </summary>
        private readonly SettingsManager _settingsManager;

        public CscInterfacePropertyPageViewModel(SettingsManager settingsManager)
        {
            _settingsManager = settingsManager;
        }

        public string CSCSiteUrl
        {
            // Read again on each access, with "" passed as the fallback.
            get { return _settingsManager.getSettingAsString(SettingKeys.skCharmSysCloudExtSiteApiUrl, ""); }
            set
            {
                // The check compares against the stored value, so assigning the same text writes
                // nothing and raises no event.
                if (CSCSiteUrl != value)
                {
                    _settingsManager.setSetting(SettingKeys.skCharmSysCloudExtSiteApiUrl, value);
                    // CallerMemberName fills in "CSCSiteUrl" here, the name listeners receive.
                    OnPropertyChanged();
                }
            }
        }
        public bool AcceptClickAndCollectOrders
        {
            get { return _settingsManager.getSettingAsBool(SettingKeys.skCharmSysCloudExtSiteApiAcceptClickAndCollect, false); }
            set
            {
                // Same guard as the other setters, written as an early return. With false stored,
                // setting true writes true and raises "AcceptClickAndCollectOrders"; a second true
                // returns at once.
                if (AcceptClickAndCollectOrders == value) return;
                _settingsManager.setSetting(SettingKeys.skCharmSysCloudExtSiteApiAcceptClickAndCollect, value);
                OnPropertyChanged();
            }
        }

        public bool ReceiveClickAndCollectTransfers
        {
            get { return _settingsManager.getSettingAsBool(SettingKeys.skCharmSysCloudExtSiteApiReceiveClickAndCollectTransfers, false); }
            set
            {
                if (ReceiveClickAndCollectTransfers == value) return;
                _settingsManager.setSetting(SettingKeys.skCharmSysCloudExtSiteApiReceiveClickAndCollectTransfers, value);
                OnPropertyChanged();
            }
        }
        public string CSCSiteKey
        {
            // Same read-through pattern as CSCSiteUrl, under its own key.
            get { return _settingsManager.getSettingAsString(SettingKeys.skCharmSysCloudExtSiteApiKey, ""); }
            set
            {
                if (CSCSiteKey != value)
                {
                    _settingsManager.setSetting(SettingKeys.skCharmSysCloudExtSiteApiKey, value);
                    OnPropertyChanged();
                }
            }
        }
        public bool PullInventory
        {
            get { return _settingsManager.getSettingAsBool(SettingKeys.skCharmSysCloudExtSiteApiPullInventory, false); }
            set
            {
                if (PullInventory != value)
                {
                    _settingsManager.setSetting(SettingKeys.skCharmSysCloudExtSiteApiPullInventory, value);
                    OnPropertyChanged();
                }
            }
        }
        public int InventoryLocationId
        {
            // The page's lookup uses "id" as its ValueMember, so this int is the chosen location's
            // id, with 0 as the fallback.
            get { return _settingsManager.getSettingAsInt(SettingKeys.skCharmSysCloudExtSiteApiInventoryLocationId, 0); }
            set
            {
                if (InventoryLocationId != value)
                {
                    _settingsManager.setSetting(SettingKeys.skCharmSysCloudExtSiteApiInventoryLocationId, value);
                    OnPropertyChanged();
                }
            }
        }

        public int ShippingProductId
        {
            // Also bound to a lookup keyed on "id", here over products filtered by productType; 0
            // is the fallback.
            get { return _settingsManager.getSettingAsInt(SettingKeys.skCharmSysCloudExtSiteShippingProductId, 0); }
            set
            {
                if (ShippingProductId != value)
                {
                    _settingsManager.setSetting(SettingKeys.skCharmSysCloudExtSiteShippingProductId, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool GenerateFiscalDoc
        {
            get { return _settingsManager.getSettingAsBool(SettingKeys.skCharmSysCloudExtSiteApiGenerateFiscalDoc, false); }
            set
            {
                // Like the other flag setters, this guard means only a real change reaches
                // setSetting and the event.
                if (GenerateFiscalDoc != value)
                {
                    _settingsManager.setSetting(SettingKeys.skCharmSysCloudExtSiteApiGenerateFiscalDoc, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool GenerateReceipt
        {
            get { return _settingsManager.getSettingAsBool(SettingKeys.skCharmSysCloudExtSiteApiGenerateReceipt, false); }
            set
            {
                if (GenerateReceipt != value)
                {
                    _settingsManager.setSetting(SettingKeys.skCharmSysCloudExtSiteApiGenerateReceipt, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool UseExternalTaxCalculationMethod
        {
            get { return _settingsManager.getSettingAsBool(SettingKeys.skCharmSysCloudExtSiteApiUseExternalTaxCalculationMethod, false); }
            set
            {
                if (UseExternalTaxCalculationMethod != value)
                {
                    _settingsManager.setSetting(SettingKeys.skCharmSysCloudExtSiteApiUseExternalTaxCalculationMethod, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool CreateTransfersClickCollect
        {
            // The fallback is false, so this reads as off until a value is stored under its key.
            get { return _settingsManager.getSettingAsBool(SettingKeys.skCharmSysCloudExtSiteApiCreateTransfersClickCollect, false); }
            set
            {
                if (CreateTransfersClickCollect != value)
                {
                    _settingsManager.setSetting(SettingKeys.skCharmSysCloudExtSiteApiCreateTransfersClickCollect, value);
                    OnPropertyChanged();
                }
            }
        }
        
        public int TransferToStoreId
        {
            // Bound to a plain text box rather than a lookup, so the id is whatever value the
            // binding hands over, with 0 as the fallback.
            get { return _settingsManager.getSettingAsInt(SettingKeys.skCharmSysCloudExtSiteApiTransferToStoreId, 0); }
            set
            {
                if (TransferToStoreId != value)
                {
                    _settingsManager.setSetting(SettingKeys.skCharmSysCloudExtSiteApiTransferToStoreId, value);
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Event System Raised on Property Change
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Event Listener for Property Change
        /// </summary>
        /// <param name="propertyName"></param>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate first means an unsubscribe elsewhere between the null check and
            // the call cannot leave a null to invoke.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
