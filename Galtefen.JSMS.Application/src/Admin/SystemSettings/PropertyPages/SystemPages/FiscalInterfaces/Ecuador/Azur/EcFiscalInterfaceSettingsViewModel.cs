/*
 * Exposes the skSystemFiscalInterfaceEcuadorAzur* settings as bindable properties that read and
 * write the settings manager directly, with one key per property. Each getter fetches the stored
 * value with a fallback of false or an empty string. Each setter re-reads the current value and
 * writes only if the new one differs, then raises PropertyChanged. A binding that echoes back an
 * unchanged value therefore causes neither a write nor an event.
 */
using System.ComponentModel;
using Galtefen.JSMS.Business.Annotations;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Constants;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Ecuador.Azur
{
    public class EcFiscalInterfaceSettingsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// This is the only state the class holds, and no property value is copied into it. A
        /// change made through the same SettingsManager elsewhere shows up on the next get, but it
        /// raises no PropertyChanged here.
        /// </summary>
        SettingsManager _settingsManager;
        /// <summary>
        /// The manager is stored with no null check. A null mgr surfaces as a
        /// NullReferenceException on the first property access, not in the constructor.
        /// </summary>
        public EcFiscalInterfaceSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public bool Enabled
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceEcuadorAzurEnabled, false);
            set
            {
                // The comparison runs against a fresh read, not a cached value. If false is stored
                // and value is true, the setter writes and raises the event. If value is false,
                // nothing happens.
                if (Enabled != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceEcuadorAzurEnabled, value);
                    // The event is raised after setSetting, so any handler that re-reads Enabled
                    // does so after the write.
                    OnPropertyChanged(nameof(Enabled));
                }
            }
        }

        public string URLFacturas
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceEcuadorAzurURLFacturas, "");
            set
            {
                // String == compares ordinally, so null and "" count as different. Setting null
                // while nothing is stored therefore passes null on to setSetting.
                if (URLFacturas != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceEcuadorAzurURLFacturas, value);
                    OnPropertyChanged(nameof(URLFacturas));
                }
            }
        }
        public string URLNotasdeCredito
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceEcuadorAzurURLNotasdeCredito, "");
            set
            {
                if (URLNotasdeCredito != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceEcuadorAzurURLNotasdeCredito, value);
                    OnPropertyChanged(nameof(URLNotasdeCredito));
                }
            }
        }
        public string URLEstadoComprobante
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceEcuadorAzurURLEstadoComprobante, "");
            set
            {
                if (URLEstadoComprobante != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceEcuadorAzurURLEstadoComprobante, value);
                    OnPropertyChanged(nameof(URLEstadoComprobante));
                }
            }
        }

        public string APIKey
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceEcuadorAzurAPIKey, "");
            set
            {
                if (APIKey != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceEcuadorAzurAPIKey, value);
                    OnPropertyChanged(nameof(APIKey));
                }
            }
        }

        public string Establecimiento
        {
            // The Establecimiento property maps to the ...CodigoEstablecimiento key, and
            // PuntoEmision maps to ...CodigoPuntoEmision, so the property names and key names
            // differ.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceEcuadorAzurCodigoEstablecimiento, "");
            set
            {
                if (Establecimiento != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceEcuadorAzurCodigoEstablecimiento, value);
                    OnPropertyChanged(nameof(Establecimiento));
                }
            }
        }

        public string PuntoEmision
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceEcuadorAzurCodigoPuntoEmision, "");
            set
            {
                if (PuntoEmision != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceEcuadorAzurCodigoPuntoEmision, value);
                    OnPropertyChanged(nameof(PuntoEmision));
                }
            }
        }

        // The event
        public event PropertyChangedEventHandler PropertyChanged;

        // Method that raises the event, protected and virtual
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // Get a reference to the event
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            // Check if there are any subscribers
            if (propertyChanged != null)
            {
                // Trigger event
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
