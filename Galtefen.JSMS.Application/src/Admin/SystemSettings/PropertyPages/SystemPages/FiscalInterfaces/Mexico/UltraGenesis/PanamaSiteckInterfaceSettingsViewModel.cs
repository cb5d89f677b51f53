/*
 * Presents a set of fiscal-interface configuration values as bindable properties, each read and
 * written through the SettingsManager given to the constructor, with no value kept in the view
 * model. Every getter asks the manager for its key on each read and supplies false or an empty
 * string as the fallback. Every setter first reads the current value through its own getter and
 * writes only if the new value differs. It then raises PropertyChanged with the property's name so
 * a bound view can refresh. The manager reference is the only state the class holds, and all
 * properties share it.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Annotations;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Mexico.UltraGenesis
{
    public class PanamaSiteckInterfaceSettingsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Every property goes through this reference. A null manager passed to the constructor is
        /// therefore not caught there, and fails with a NullReferenceException only when a property
        /// is first read or assigned.
        /// </summary>
        SettingsManager _settingsManager;
        /// <summary>
        /// Stores the manager without checking it and reads nothing up front. Values are fetched on
        /// each access, so a change made to the same manager elsewhere shows up on the next read
        /// here but raises no PropertyChanged from this object.
        /// </summary>
        public PanamaSiteckInterfaceSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        /// <summary>
        /// Passes false as the fallback to the bool lookup. Assigning true twice in a row writes
        /// and notifies only once: the first assignment moves false to true, and the second finds
        /// Enabled already true and does nothing.
        /// </summary>
        public bool Enabled
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfacePanamaSiteckEnabled, false);
            set
            {
                // The comparison reads back through the manager rather than a stored field, so it
                // always reflects what the manager holds at the moment of the assignment.
                if (Enabled != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckEnabled, value);
                    // Raised only after the write has been handed to the manager. CallerMemberName
                    // supplies "Enabled" because the call is made from inside this property's
                    // setter.
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// String properties follow the same read, compare, write, notify sequence with an
        /// empty-string fallback. String != compares text by value, so assigning "abc" over a
        /// stored "abc" causes neither a write nor an event.
        /// </summary>
        public string URL
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckURL, "");
            set
            {
                // Assigning null when the getter returns "" counts as a change, so null is passed
                // to setSetting and an event fires; what the next read returns then depends on how
                // the manager stores and reads back null.
                if (URL != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckURL, value);
                    OnPropertyChanged();
                }
            }
        }
        public string Usuario
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckUsuario, "");
            set
            {
                if (Usuario != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckUsuario, value);
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// The value is passed to the manager exactly as assigned, with no transformation in this
        /// class, and is read back the same way as the other strings.
        /// </summary>
        public string Contrasena
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckContrasena, "");
            set
            {
                if (Contrasena != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckContrasena, value);
                    OnPropertyChanged();
                }
            }
        }
        public string Ambiente
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckAmbiente, "");
            set
            {
                if (Ambiente != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckAmbiente, value);
                    OnPropertyChanged();
                }
            }
        }
        public string QR
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckQR, "");
            set
            {
                if (QR != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckQR, value);
                    OnPropertyChanged();
                }
            }
        }
        public string Certificado
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckCertificado, "");
            set
            {
                if (Certificado != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckCertificado, value);
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Keyed separately from Certificado, so the two values can be changed independently and
        /// each raises its own notification.
        /// </summary>
        public string ClaveCertificado
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckClaveCertificado, "");
            set
            {
                if (ClaveCertificado != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckClaveCertificado, value);
                    OnPropertyChanged();
                }
            }
        }
        public string Empresa
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckEmpresa, "");
            set
            {
                if (Empresa != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckEmpresa, value);
                    OnPropertyChanged();
                }
            }
        }
        public string RUC
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckRUC, "");
            set
            {
                if (RUC != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckRUC, value);
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Each property owns exactly one key, so an edit to one never raises PropertyChanged for
        /// another. A view showing a value derived from several of them must listen for each name.
        /// </summary>
        public string DV
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckDV, "");
            set
            {
                if (DV != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckDV, value);
                    OnPropertyChanged();
                }
            }
        }
        public string Sucursal
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckSucursal, "");
            set
            {
                if (Sucursal != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckSucursal, value);
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Properties from here to dProv keep their setting key's suffix as the property name.
        /// Binding paths in the view must use these exact lower-case-leading names, since
        /// CallerMemberName reports them unchanged.
        /// </summary>
        public string dCorElectEmi
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckdCorElectEmi, "");
            set
            {
                if (dCorElectEmi != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckdCorElectEmi, value);
                    OnPropertyChanged();
                }
            }
        }
        public string dCoordEm
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckdCoordEm, "");
            set
            {
                if (dCoordEm != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckdCoordEm, value);
                    OnPropertyChanged();
                }
            }
        }
        public string dCodUbi
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckdCodUbi, "");
            set
            {
                if (dCodUbi != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckdCodUbi, value);
                    OnPropertyChanged();
                }
            }
        }
        public string dCorreg
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckdCorreg, "");
            set
            {
                if (dCorreg != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckdCorreg, value);
                    OnPropertyChanged();
                }
            }
        }
        public string dDistr
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckdDistr, "");
            set
            {
                if (dDistr != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckdDistr, value);
                    OnPropertyChanged();
                }
            }
        }
        public string dProv
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckdProv, "");
            set
            {
                if (dProv != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckdProv, value);
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Unlike the properties above, the three api properties map to keys ending in UrlQry,
        /// UserQry and PassQry, so property name and key suffix differ. Renaming either side must
        /// keep this pairing, or reads and writes will reach a different key.
        /// </summary>
        public string apiUrl
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckUrlQry, "");
            set
            {
                if (apiUrl != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckUrlQry, value);
                    OnPropertyChanged();
                }
            }
        }
        public string apiUser
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckUserQry, "");
            set
            {
                if (apiUser != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckUserQry, value);
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Last of the keyed properties; its notification name is "apiPass", taken from the
        /// property, not from the key.
        /// </summary>
        public string apiPass
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePanamaSiteckPassQry, "");
            set
            {
                if (apiPass != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckPassQry, value);
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Null until a listener subscribes. It is raised only through OnPropertyChanged, once per
        /// assignment that actually changed the stored value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual so a subclass can intercept or extend notifications. The attribute marks this as
        /// the notifying method for tools that read such annotations; it does not change runtime
        /// behaviour.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional invoke makes the call a no-op when no one listens. A new
            // event-args object is created on every call, carrying the caller's name, for example
            // "RUC" when called from RUC's setter.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
