/*
 * Exposes a set of string settings as bindable properties, each one a thin pass-through to one
 * SettingKeys entry of the shared SettingsManager. No value is cached. Every get reads the store
 * with an empty-string fallback. Every set first reads the current value through the getter,
 * writes only when the text differs, and then raises PropertyChanged with the property's name. A
 * bound editor therefore writes straight to the settings store, and listeners learn of the change
 * only after the write has happened.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Annotations;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Uruguay.Sicfe
{
    /// <summary>
    /// Holds no fields besides the manager, so two instances over one manager read through the same
    /// store, though only the instance whose setter ran raises the event.
    /// </summary>
    public class UyFiscalInterfaceSettingsViewModel: INotifyPropertyChanged
    {
        /// <summary>
        /// Sole source of state. Values changed in the store by other code show up on the next get
        /// but raise no event here.
        /// </summary>
        private SettingsManager _settingsManager;

        /// <summary>
        /// Keeps the given manager as is and reads or checks nothing, so a null manager fails only
        /// on the first property access.
        /// </summary>
        public UyFiscalInterfaceSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public string Ambiente
        {
            get
            {
                // Passes "" as the default to getSettingAsString, and the setter compares against
                // this same read.
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeAmbiente, "");
            }
            set
            {
                // Compares with the stored value, not a cached copy, using ordinal string
                // inequality: a stored "A" and a new "A" skip both the write and the event, while
                // "a" against "A" writes and notifies.
                if ( Ambiente != value )
                {
                    // The write happens before the notification, so a handler that reads Ambiente
                    // back sees the new value.
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeAmbiente, value);
                    // The literal must match the property name exactly, because bindings match
                    // change events to properties by this string; renaming the property without
                    // updating it leaves the editor stale.
                    OnPropertyChanged( "Ambiente" );
                }
            }
        }

        /// <summary>
        /// The _Pruebas and _Prod properties each use a separate key, so the two groups are stored
        /// and changed independently.
        /// </summary>
        public string Usuario_Pruebas
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeUsuario_Pruebas, "");
            }
            set
            {
                if ( Usuario_Pruebas != value )
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeUsuario_Pruebas, value);
                    OnPropertyChanged( "Usuario_Pruebas" );
                }
            }
        }

        public string Contrasena_Pruebas
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeContrasena_Pruebas, "");
            }
            set
            {
                if ( Contrasena_Pruebas != value )
                {
                    // Stored through the same setSetting call as every other property; this class
                    // applies no masking or transformation to the value.
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeContrasena_Pruebas, value);
                    OnPropertyChanged( "Contrasena_Pruebas" );
                }
            }
        }

        public string Tenant_Pruebas
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeTenant_Pruebas, "");
            }
            set
            {
                if ( Tenant_Pruebas != value )
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeTenant_Pruebas, value);
                    OnPropertyChanged( "Tenant_Pruebas" );
                }
            }
        }

        /// <summary>
        /// Same get, compare, set and notify shape as its _Pruebas counterpart, only with its own
        /// key.
        /// </summary>
        public string Usuario_Prod
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeUsuario_Prod, "");
            }
            set
            {
                if ( Usuario_Prod != value )
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeUsuario_Prod, value);
                    OnPropertyChanged( "Usuario_Prod" );
                }
            }
        }

        public string Contrasena_Prod
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeContrasena_Prod, "");
            }
            set
            {
                if ( Contrasena_Prod != value )
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeContrasena_Prod, value);
                    OnPropertyChanged( "Contrasena_Prod" );
                }
            }
        }

        public string Tenant_Prod
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeTenant_Prod, "");
            }
            set
            {
                if ( Tenant_Prod != value )
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeTenant_Prod, value);
                    OnPropertyChanged( "Tenant_Prod" );
                }
            }
        }

        /// <summary>
        /// Each property from here on follows the same pattern: a new setting needs its own
        /// SettingKeys entry, a getter and setter on that key, and a matching name literal.
        /// </summary>
        public string RUCEmisor
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeRUCEmisor, "");
            }
            set
            {
                // Assigning a value equal to the current one does nothing, which stops a binding
                // that echoes its value back from rewriting the store.
                if ( RUCEmisor != value )
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeRUCEmisor, value);
                    OnPropertyChanged( "RUCEmisor" );
                }
            }
        }

        public string RznSoc
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeRznSoc, "");
            }
            set
            {
                if ( RznSoc != value )
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeRznSoc, value);
                    OnPropertyChanged( "RznSoc" );
                }
            }
        }

        public string NomComercial
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeNomComercial, "");
            }
            set
            {
                if ( NomComercial != value )
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeNomComercial, value);
                    OnPropertyChanged( "NomComercial" );
                }
            }
        }

        public string Telefono
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeTelefono, "");
            }
            set
            {
                if ( Telefono != value )
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeTelefono, value);
                    OnPropertyChanged( "Telefono" );
                }
            }
        }

        /// <summary>
        /// Stored verbatim; nothing here validates the format of any value.
        /// </summary>
        public string CorreoEmisor
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeCorreoEmisor, "");
            }
            set
            {
                if ( CorreoEmisor != value )
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeCorreoEmisor, value);
                    OnPropertyChanged( "CorreoEmisor" );
                }
            }
        }

        public string EmiSucursal
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeEmiSucursal, "");
            }
            set
            {
                if ( EmiSucursal != value )
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeEmiSucursal, value);
                    OnPropertyChanged( "EmiSucursal" );
                }
            }
        }

        public string CdgDGISucur
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeCdgDGISucur, "");
            }
            set
            {
                if ( CdgDGISucur != value )
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeCdgDGISucur, value);
                    OnPropertyChanged( "CdgDGISucur" );
                }
            }
        }

        public string DomFiscal
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeDomFiscal, "");
            }
            set
            {
                if ( DomFiscal != value )
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeDomFiscal, value);
                    OnPropertyChanged( "DomFiscal" );
                }
            }
        }

        public string Ciudad
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeCiudad, "");
            }
            set
            {
                if ( Ciudad != value )
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeCiudad, value);
                    OnPropertyChanged( "Ciudad" );
                }
            }
        }

        /// <summary>
        /// Last of the settings properties. Like the rest, it raises the event only after
        /// setSetting returns, so an exception from setSetting leaves listeners unnotified.
        /// </summary>
        public string Departamento
        {
            get
            {
                return _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeDepartamento, "");
            }
            set
            {
                if ( Departamento != value )
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeDepartamento, value);
                    OnPropertyChanged( "Departamento" );
                }
            }
        }



        /// <summary>
        /// Raised through OnPropertyChanged; data bindings attached to this object subscribe here.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Virtual so a subclass can add work on each change. When a property calls it without an
        /// argument, CallerMemberName fills in the caller's name.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged( [CallerMemberName] string propertyName = null )
        {
            // Copying the delegate first keeps a handler removed between the null check and the
            // call from causing a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if ( handler != null )
                handler( this, new PropertyChangedEventArgs( propertyName ) );
        }

    }

}
