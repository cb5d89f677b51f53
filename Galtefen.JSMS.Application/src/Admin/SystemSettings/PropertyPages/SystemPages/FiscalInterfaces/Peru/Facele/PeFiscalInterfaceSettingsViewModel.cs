/*
 * Exposes the Peru Facele fiscal interface settings as bindable properties that read and write
 * straight through to a SettingsManager, with no local copy. Each getter fetches its setting by
 * key, passing an empty string or false as the default. Each setter first reads the current value
 * back through its own getter. Only when the new value differs does it write to the manager and
 * raise PropertyChanged with the property's name. Because nothing is cached, a value changed
 * elsewhere in the same manager shows on the next read, but no event is raised for that change.
 */
using System;
using System.ComponentModel;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Peru.Facele
{
    /// <summary>
    /// ViewModel Object for Peru Facele Config
    /// </summary>
    public class PeFiscalInterfaceSettingsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// This is the only state the view model holds, and every property goes through it. A null
        /// manager passed in is stored as is and surfaces as an exception on the first property
        /// access.
        /// </summary>
        private SettingsManager _settingsManager;

        /// <summary>
        /// Keeps the given manager without reading anything from it, so values are loaded lazily on
        /// each property access.
        /// </summary>
        public PeFiscalInterfaceSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }


       
        /// <summary>
        /// Unlike the properties that follow, this one has no _dev or _pro suffix. This class
        /// stores it like the rest and does not use it to choose between the two groups.
        /// </summary>
        public string Ambiente
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleAmbiente, "");
            set
            {
                // Strings compare by value, so assigning the same text again writes nothing and
                // raises no event, which keeps a two-way binding from looping on its own update. A
                // null is still treated as a change: if the getter returns "" and null is
                // assigned, "" != null is true, so null is written and the event fires.
                if (Ambiente != value)
                {
                    // The write happens before the notification, so a handler that reads Ambiente
                    // during the event sees the new value.
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleAmbiente, value);
                    OnPropertyChanged(nameof(Ambiente));

                }
            }
        }
        /// <summary>
        /// This is the first of the _dev group. Each property in the group pairs one SettingKeys
        /// entry with the same read, compare, write and notify steps as Ambiente.
        /// </summary>
        public string RucEmisor_dev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFacelerucEmisor_dev, "");
            set
            {
                if (RucEmisor_dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFacelerucEmisor_dev, value);
                    OnPropertyChanged(nameof(RucEmisor_dev));

                }
            }
        }
        public string RazonSocial_dev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleRazonSocial_dev, "");
            set
            {
                if (RazonSocial_dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleRazonSocial_dev, value);
                    OnPropertyChanged(nameof(RazonSocial_dev));

                }
            }
        }
        public string NomComercial_dev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleNomComercial_dev, "");
            set
            {
                if (NomComercial_dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleNomComercial_dev, value);
                    OnPropertyChanged(nameof(NomComercial_dev));

                }
            }
        }
        public string CodSunat_dev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleCodSunat_dev, "");
            set
            {
                if (CodSunat_dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleCodSunat_dev, value);
                    OnPropertyChanged(nameof(CodSunat_dev));

                }
            }
        }
        public string Ubigeo_dev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleUbigeo_dev, "");
            set
            {
                if (Ubigeo_dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleUbigeo_dev, value);
                    OnPropertyChanged(nameof(Ubigeo_dev));

                }
            }
        }
        public string Dir_dev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleDir_dev, "");
            set
            {
                if (Dir_dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleDir_dev, value);
                    OnPropertyChanged(nameof(Dir_dev));

                }
            }
        }
        public string Urbanizacion_dev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleUrbanizacion_dev, "");
            set
            {
                if (Urbanizacion_dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleUrbanizacion_dev, value);
                    OnPropertyChanged(nameof(Urbanizacion_dev));

                }
            }
        }
        public string Provincia_dev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleProvincia_dev, "");
            set
            {
                if (Provincia_dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleProvincia_dev, value);
                    OnPropertyChanged(nameof(Provincia_dev));

                }
            }
        }
        public string Dpto_dev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleDpto_dev, "");
            set
            {
                if (Dpto_dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleDpto_dev, value);
                    OnPropertyChanged(nameof(Dpto_dev));

                }
            }
        }
        public string Distrito_dev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleDistrito_dev, "");
            set
            {
                if (Distrito_dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleDistrito_dev, value);
                    OnPropertyChanged(nameof(Distrito_dev));

                }
            }
        }
        /// <summary>
        /// The key's casing (formato_dev, like rucEmisor_dev) differs from the property name. The
        /// property reads whatever that SettingKeys member holds, so renaming either side does not
        /// rename the other.
        /// </summary>
        public string Formato_dev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleformato_dev, "");
            set
            {
                if (Formato_dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleformato_dev, value);
                    OnPropertyChanged(nameof(Formato_dev));

                }
            }
        }
        /// <summary>
        /// Declarar, Consultar, Obtener and Borrador exist in both a _dev and a _pro form, each
        /// under its own key. Changing one form leaves the other untouched.
        /// </summary>
        public string Declarar_dev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleDeclarar_dev, "");
            set
            {
                if (Declarar_dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleDeclarar_dev, value);
                    OnPropertyChanged(nameof(Declarar_dev));

                }
            }
        }
        public string Consultar_dev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleConsultar_dev, "");
            set
            {
                if (Consultar_dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleConsultar_dev, value);
                    OnPropertyChanged(nameof(Consultar_dev));

                }
            }
        }
        public string Obtener_dev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleObtener_dev, "");
            set
            {
                if (Obtener_dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleObtener_dev, value);
                    OnPropertyChanged(nameof(Obtener_dev));

                }
            }
        }
        public string Borrador_dev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleBorrador_dev, "");
            set
            {
                if (Borrador_dev != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleBorrador_dev, value);
                    OnPropertyChanged(nameof(Borrador_dev));

                }
            }
        }

        /// <summary>
        /// This is the _pro counterpart of Declarar_dev. The _pro group has only these four
        /// properties and no emitter or address fields.
        /// </summary>
        public string Declarar_pro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleDeclarar_pro, "");
            set
            {
                if (Declarar_pro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleDeclarar_pro, value);
                    OnPropertyChanged(nameof(Declarar_pro));

                }
            }
        }
        public string Consultar_pro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleConsultar_pro, "");
            set
            {
                if (Consultar_pro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleConsultar_pro, value);
                    OnPropertyChanged(nameof(Consultar_pro));

                }
            }
        }
        public string Obtener_pro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleObtener_pro, "");
            set
            {
                if (Obtener_pro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleObtener_pro, value);
                    OnPropertyChanged(nameof(Obtener_pro));

                }
            }
        }
        public string Borrador_pro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleBorrador_pro, "");
            set
            {
                if (Borrador_pro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleBorrador_pro, value);
                    OnPropertyChanged(nameof(Borrador_pro));

                }
            }
        }


        /// <summary>
        /// The flags are read with getSettingAsBool and a false default, so an unset key reads as
        /// off. The setter passes the bool itself to setSetting.
        /// </summary>
        public bool HabilitadoFacele
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfacePeruFaceleHabilitado, false);
            set
            {
                // The comparison uses the value read back from the manager. For example, assigning
                // false to an unset key writes nothing and raises no event, because the getter
                // already yields false.
                if (HabilitadoFacele != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleHabilitado, value);
                    OnPropertyChanged(nameof(HabilitadoFacele));

                }
            }
        }
        /// <summary>
        /// Stored under its own key like the other flags; nothing in this class links it to
        /// TopBrands or HabilitadoFacele.
        /// </summary>
        public bool Airport
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfacePeruFaceleAirport, false);
            set
            {
                if (Airport != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleAirport, value);
                    OnPropertyChanged(nameof(Airport));

                }
            }
        }
        public bool TopBrands
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemFiscalInterfacePeruFaceleTopBrands, false);
            set
            {
                if (TopBrands != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleTopBrands, value);
                    OnPropertyChanged(nameof(TopBrands));

                }
            }
        }

        /* Events */
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given name, or for the calling member's name when none is
        /// passed; every setter here passes nameof explicitly. The null-conditional call reads the
        /// delegate once, so it does nothing when there are no subscribers and is not affected by a
        /// handler being removed between the check and the call.
        /// </summary>
        [Galtefen.JSMS.Business.Annotations.NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
