/*
 * Maps fifteen string settings and one flag onto bindable properties, each tied to its own
 * skSystemFiscalInterfaceGuatemalaBrivinex* key. A getter is a single read with an empty-string or
 * false fallback. A setter first re-reads the current value; only if that differs does it write
 * the new one and raise PropertyChanged with the property's name. Every accepted edit goes to the
 * settings manager at once, and nothing here can roll it back. Changes made to the same keys
 * directly through the settings manager raise no event, so bound controls show them only when they
 * next read.
 */
using System.ComponentModel;
using Galtefen.JSMS.Business.Annotations;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Constants;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Guatemala.BriviNex
{
    /// <summary>
    /// View model for the Guatemala BriviNex settings page. It caches nothing: every getter reads the
    /// current value from the settings manager, so the settings manager stays the only owner of the
    /// data.
    /// </summary>
    public class GtBrivinexFiscalInterfaceSettingsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Every getter and setter goes through this manager. Two view models over the same manager
        /// therefore see each other's writes on their next read.
        /// </summary>
        SettingsManager _settingsManager;
        /// <summary>
        /// The manager is taken as is, with no null check. A null mgr surfaces as a
        /// NullReferenceException on the first property access, not here.
        /// </summary>
        public GtBrivinexFiscalInterfaceSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public string UsuarioCert
        {
            // The value is read from the manager on every call. A binding refresh and the setter's
            // comparison each cost one lookup.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexUsuarioCert, "");
            set
            {
                // This comparison calls the getter, so a set costs one read, plus one write when
                // the value differs. Setting the value already stored does nothing and raises no
                // event.
                if (UsuarioCert != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexUsuarioCert, value);
                    // nameof passes the same name that CallerMemberName would supply from inside
                    // this setter, and it stays correct if the property is renamed.
                    OnPropertyChanged(nameof(UsuarioCert));
                }
            }
        }

        public string LlaveCert
        {
            // This setting is stored under a key separate from UsuarioCert. Changing one of the
            // two raises PropertyChanged only for that property.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexLlaveCert, "");
            set
            {
                if (LlaveCert != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexLlaveCert, value);
                    OnPropertyChanged(nameof(LlaveCert));
                }
            }
        }

        public string UsuarioFirma
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexUsuarioFirma, "");
            set
            {
                if (UsuarioFirma != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexUsuarioFirma, value);
                    OnPropertyChanged(nameof(UsuarioFirma));
                }
            }
        }

        public string LlaveFirma
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexLlaveFirma, "");
            set
            {
                if (LlaveFirma != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexLlaveFirma, value);
                    OnPropertyChanged(nameof(LlaveFirma));
                }
            }
        }

        public string AfiliacionIVA
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexAfiliacionIVA, "");
            set
            {
                // Any string is accepted, including null. Null differs from the "" fallback, so it
                // is passed to setSetting.
                if (AfiliacionIVA != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexAfiliacionIVA, value);
                    OnPropertyChanged(nameof(AfiliacionIVA));
                }
            }
        }

        public string CodigoEstablecimiento
        {
            // The key belongs to the Guatemala BriviNex set and is separate from the Ecuador Azur
            // establecimiento key, even though both view models expose a property of this kind.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexCodigoEstablecimiento, "");
            set
            {
                if (CodigoEstablecimiento != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexCodigoEstablecimiento, value);
                    OnPropertyChanged(nameof(CodigoEstablecimiento));
                }
            }
        }

        public string CodigoPostal
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexCodigoPostal, "");
            set
            {
                // The comparison is ordinal and case-sensitive. If "01001" is stored, pushing
                // "01001 " with a trailing space counts as a change and is written exactly as
                // typed.
                if (CodigoPostal != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexCodigoPostal, value);
                    OnPropertyChanged(nameof(CodigoPostal));
                }
            }
        }

        public string CorreoEmisor
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexCorreoEmisor, "");
            set
            {
                // No format check is made here. Whatever string the bound editor hands over is
                // written if it differs from the stored one.
                if (CorreoEmisor != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexCorreoEmisor, value);
                    OnPropertyChanged(nameof(CorreoEmisor));
                }
            }
        }

        public string Pais
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexPais, "");
            set
            {
                // If "A" is stored and the editor pushes "A" again, there is no write and no
                // event. If it pushes "a", the setter makes one write and raises one
                // PropertyChanged("Pais").
                if (Pais != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexPais, value);
                    OnPropertyChanged(nameof(Pais));
                }
            }
        }

        public string Departamento
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexDepartamento, "");
            set
            {
                if (Departamento != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexDepartamento, value);
                    OnPropertyChanged(nameof(Departamento));
                }
            }
        }

        public string Municipio
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexMunicipio, "");
            set
            {
                if (Municipio != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexMunicipio, value);
                    OnPropertyChanged(nameof(Municipio));
                }
            }
        }

        public string Direccion
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexDireccion, "");
            set
            {
                if (Direccion != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexDireccion, value);
                    OnPropertyChanged(nameof(Direccion));
                }
            }
        }

        /// <summary>
        /// The value is held and written as a string, so leading zeros and separators survive
        /// unchanged.
        /// </summary>
        public string NITEmisor
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexNITEmisor, "");
            set
            {
                if (NITEmisor != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexNITEmisor, value);
                    OnPropertyChanged(nameof(NITEmisor));
                }
            }
        }

        public string NombreEmisor
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexNombreEmisor, "");
            set
            {
                if (NombreEmisor != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexNombreEmisor, value);
                    OnPropertyChanged(nameof(NombreEmisor));
                }
            }
        }

        public string NombreComercial
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexNombreComercial, "");
            set
            {
                if (NombreComercial != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexNombreComercial, value);
                    OnPropertyChanged(nameof(NombreComercial));
                }
            }
        }

        /// <summary>
        /// This is the only bool here. A missing setting reads as false, so the flag is off until
        /// true is written.
        /// </summary>
        public bool EnabledLog
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexEnabledLog, false);
            set
            {
                // If nothing is stored, writing false compares it with the false fallback and does
                // nothing. An explicit false therefore never reaches setSetting until a true has
                // been stored first.
                if (EnabledLog != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexEnabledLog, value);
                    // The event fires only after the write, and only for this property, even if
                    // other keys share the same manager.
                    OnPropertyChanged(nameof(EnabledLog));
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
