/*
 * Exposes one fiscal-interface settings group as bindable properties: two booleans and seven
 * strings, each read from and written directly to the SettingsManager passed to the constructor
 * under its own SettingKeys key. Nothing is cached in the object; every getter asks the manager
 * again, so the manager holds all state and a change made elsewhere to the same keys shows on the
 * next read. Each setter compares the new value with the value currently stored, writes only on a
 * difference, and then raises PropertyChanged with its own property name, so bound views refresh
 * only on real changes.
 */
using Galtefen.JSMS.Business.Annotations;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.Charm.Common;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Chile.AlreVan
{
    public class ClAlreVanInterfaceSettingsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The only state of the object; every property goes through it, so a null manager makes
        /// any property access throw.
        /// </summary>
        private SettingsManager _settingsManager;

        /// <summary>
        /// Only stores the manager; no value is loaded here, since each property reads its setting
        /// when accessed.
        /// </summary>
        public ClAlreVanInterfaceSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public bool Enabled
        {
            get
            {
                // false is passed as the fallback, so a key that was never written reads as false.
                return _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceChileAlreVanEnabled, false);
            }
            set
            {
                // The comparison uses the stored value, not a cached one: setting true while the
                // manager already holds true writes nothing and raises no event.
                if (Enabled != value)
                {
                    // The write comes before the event, so handlers that read Enabled back see the
                    // new value.
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanEnabled, value);
                    // No name is passed; CallerMemberName fills in "Enabled", the property whose
                    // setter this is.
                    OnPropertyChanged();
                }
            }
        }

        public bool VentaDevolAllowed
        {
            get
            {
                return _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceChileAlreVanVentaDevolAllowed, false);
            }
            set
            {
                if (VentaDevolAllowed != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanVentaDevolAllowed, value);
                    OnPropertyChanged();
                }
            }
        }

        public string RUTEmisor
        {
            get
            {
                // String settings fall back to "" rather than null, so an unset key never reaches
                // a binding as null; every string property below does the same.
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceChileAlreVanRUTEmisor, "");
            }
            set
            {
                // String != compares contents, so assigning equal text is ignored; assigning null
                // while the getter returns "" counts as a change and null is written.
                if (RUTEmisor != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanRUTEmisor, value);
                    OnPropertyChanged();
                }
            }
        }

        public string RznSoc
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceChileAlreVanRznSoc, "");
            }
            set
            {
                if (RznSoc != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanRznSoc, value);
                    OnPropertyChanged();
                }
            }
        }

        public string GiroEmis
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceChileAlreVanGiroEmis, "");
            }
            set
            {
                if (GiroEmis != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanGiroEmis, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Acteco
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceChileAlreVanActeco, "");
            }
            set
            {
                if (Acteco != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanActeco, value);
                    OnPropertyChanged();
                }
            }
        }

        public string DirOrigen
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceChileAlreVanDirOrigen, "");
            }
            set
            {
                if (DirOrigen != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanDirOrigen, value);
                    OnPropertyChanged();
                }
            }
        }

        public string CmnaOrigen
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceChileAlreVanCmnaOrigen, "");
            }
            set
            {
                if (CmnaOrigen != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanCmnaOrigen, value);
                    OnPropertyChanged();
                }
            }
        }

        public string CiudadOrigen
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceChileAlreVanCiudadOrigen, "");
            }
            set
            {
                if (CiudadOrigen != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanCiudadOrigen, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Sucursal
        {
            get
            {
                // The fallback "" here means an unset value cannot be told apart from an empty one
                // that was stored.
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceChileAlreVanSucursal, "");
            }
            set
            {
                if (Sucursal != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanSucursal, value);
                    // Same compare, write, notify order as every setter above.
                    OnPropertyChanged();
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local means the event is read once, so it cannot become
            // null between the check and the call.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
