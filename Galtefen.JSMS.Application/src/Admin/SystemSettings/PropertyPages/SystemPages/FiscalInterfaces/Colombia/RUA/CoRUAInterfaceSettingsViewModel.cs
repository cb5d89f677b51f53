/*
 * Exposes the Colombia RUA fiscal interface settings as bindable properties over a
 * SettingsManager, with no copy of any value held in the class. Each getter asks the manager for
 * its value on every read and passes a fallback of false or an empty string. Each setter first
 * reads the current stored value through its own getter. It writes and raises PropertyChanged only
 * when the new value differs. The manager must be supplied through the constructor before any
 * property is touched, because it is the only state the class has.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Annotations;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Interfaces;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Colombia.RUA
{
    public class CoRUAInterfaceSettingsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Every property reads and writes through this reference. Two view models built on the
        /// same manager therefore see each other's stored values on their next read, but neither
        /// raises PropertyChanged for a change made through the other.
        /// </summary>
        private SettingsManager _settingsManager;

        public bool Enabled
        {
            // The second argument is the fallback handed to the manager, so false is what this
            // property yields when the manager has nothing better to return for the key.
            get { return _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceColombiaRUAEnabled, false); }
            set
            {
                // Comparing against the stored value means a binding that writes back the value it
                // just read causes no write and no event. This stops a read-write-notify cycle
                // between the view and the view model.
                if (Enabled != value)
                {
                    // The write comes before the notification, so any handler that re-reads
                    // Enabled from the manager already sees the new value.
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAEnabled, value);

                    OnPropertyChanged(nameof(Enabled));
                }
            }
        }

        public string Usuario_Dev
        {
            // String properties use an empty string as the manager fallback, so a missing value
            // shows in the view as a blank field rather than null.
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUAUsuario_Dev, ""); }
            set
            {
                // C# string != compares by value, ordinally. For example, storing "abc" over a
                // stored "abc" does nothing. Assigning null while the getter returns "" passes
                // this check and forwards null to setSetting.
                if (Usuario_Dev != value)
                {
                    // Each property is tied to its own key in SettingKeys with the same suffix as
                    // the property name. When copying a block to add a setting, the key in the
                    // getter and the key in the setter must both be changed.
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAUsuario_Dev, value);
                    OnPropertyChanged(nameof(Usuario_Dev));
                }
            }
        }
        /// <summary>
        /// Stored through the same setSetting call as every other string here, with nothing in this
        /// class treating it differently.
        /// </summary>
        public string Contrasena_Dev
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUAContrasena_Dev, ""); }
            set
            {
                if (Contrasena_Dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAContrasena_Dev, value);
                    OnPropertyChanged(nameof(Contrasena_Dev));
                }
            }
        }
        public string URLLogin_Dev
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUAURLLogin_Dev, ""); }
            set
            {
                if (URLLogin_Dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAURLLogin_Dev, value);
                    OnPropertyChanged(nameof(URLLogin_Dev));
                }
            }
        }

        /// <summary>
        /// Like the other _Dev members, it has a _Pro counterpart below with its own separate key.
        /// Writing one never changes the other.
        /// </summary>
        public string URLFactura_Dev
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUAURLFactura_Dev, ""); }
            set
            {
                if (URLFactura_Dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAURLFactura_Dev, value);
                    OnPropertyChanged(nameof(URLFactura_Dev));
                }
            }
        }

        public string URLNC_Dev
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUAURLNC_Dev, ""); }
            set
            {
                if (URLNC_Dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAURLNC_Dev, value);
                    OnPropertyChanged(nameof(URLNC_Dev));
                }
            }
        }

        public string NIT_Dev
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUANIT_Dev, ""); }
            set
            {
                if (NIT_Dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUANIT_Dev, value);
                    OnPropertyChanged(nameof(NIT_Dev));
                }
            }
        }

        /// <summary>
        /// The _Pro members mirror the _Dev ones, one for one, each on a distinct key.
        /// </summary>
        public string Usuario_Pro
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUAUsuario_Pro, ""); }
            set
            {
                if (Usuario_Pro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAUsuario_Pro, value);
                    OnPropertyChanged(nameof(Usuario_Pro));
                }
            }
        }

        public string Contrasena_Pro
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUAContrasena_Pro, ""); }
            set
            {
                if (Contrasena_Pro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAContrasena_Pro, value);
                    OnPropertyChanged(nameof(Contrasena_Pro));
                }
            }
        }

        public string URLLogin_Pro
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUAURLLogin_Pro, ""); }
            set
            {
                if (URLLogin_Pro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAURLLogin_Pro, value);
                    OnPropertyChanged(nameof(URLLogin_Pro));
                }
            }
        }

        public string URLFactura_Pro
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUAURLFactura_Pro, ""); }
            set
            {
                if (URLFactura_Pro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAURLFactura_Pro, value);
                    OnPropertyChanged(nameof(URLFactura_Pro));
                }
            }
        }

        public string URLNC_Pro
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUAURLNC_Pro, ""); }
            set
            {
                if (URLNC_Pro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAURLNC_Pro, value);
                    OnPropertyChanged(nameof(URLNC_Pro));
                }
            }
        }

        public string NIT_Pro
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUANIT_Pro, ""); }
            set
            {
                if (NIT_Pro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUANIT_Pro, value);
                    OnPropertyChanged(nameof(NIT_Pro));
                }
            }
        }

        /// <summary>
        /// Estado_Pro and Estado_Dev follow the same read-compare-write-notify steps as the rest,
        /// with an empty-string fallback.
        /// </summary>
        public string Estado_Pro
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUAEstado_Pro, ""); }
            set
            {
                if (Estado_Pro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAEstado_Pro, value);
                    OnPropertyChanged(nameof(Estado_Pro));
                }
            }
        }

        public string Estado_Dev
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUAEstado_Dev, ""); }
            set
            {
                if (Estado_Dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAEstado_Dev, value);
                    OnPropertyChanged(nameof(Estado_Dev));
                }
            }
        }

        /// <summary>
        /// QR_Pro and QR_Dev are plain string settings here. This class does not parse or check
        /// their content.
        /// </summary>
        public string QR_Pro
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUAQR_Pro, ""); }
            set
            {
                if (QR_Pro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAQR_Pro, value);
                    OnPropertyChanged(nameof(QR_Pro));
                }
            }
        }

        public string QR_Dev
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUAQR_Dev, ""); }
            set
            {
                if (QR_Dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAQR_Dev, value);
                    OnPropertyChanged(nameof(QR_Dev));
                }
            }
        }

        /// <summary>
        /// Ambiente is the one string setting with no _Dev or _Pro partner. Nothing in this class
        /// reads it to choose between the two sets of values.
        /// </summary>
        public string Ambiente
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceColombiaRUAAmbiente, ""); }
            set
            {
                if (Ambiente != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAAmbiente, value);
                    OnPropertyChanged(nameof(Ambiente));
                }
            }
        }

        /// <summary>
        /// The manager is stored as given, with no null check. A null argument therefore fails only
        /// on the first property read or write, not here.
        /// </summary>
        public CoRUAInterfaceSettingsViewModel(SettingsManager mgr)
        {
            // From here on, all reads and writes go to this manager instance. Replacing it would
            // make every property reflect the new manager without raising any PropertyChanged.
            _settingsManager = mgr;
        }

        #region INotifyPropertyChanged Implementation
        /// <summary>
        /// Raised once per changed property, carrying that property's name, and only after its
        /// value has been stored.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local first means that a subscriber removed on another
            // thread between the null test and the call cannot turn the invocation into a call on
            // null.
            PropertyChangedEventHandler handler = PropertyChanged;
            // With no subscribers, the change is still stored but no event is raised.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
