/*
 * Lets the user edit the Punta Carretas interface settings through nine editors, each bound
 * two-way to a view model property. The view model keeps no values of its own: every getter reads
 * straight from the page's SettingsManager and every setter writes straight back to it. The
 * constructor has to build the controls first, then create the view model, and only then add the
 * bindings, since each binding needs both the editor and _vm to exist. A setter only writes and
 * raises PropertyChanged when the new value differs from the stored one.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Annotations;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Uruguay.Sicfe
{
    public partial class
        PuntaCarretasMallInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        /// <summary>
        /// Created once per page and used as the data source of every binding, so replacing it
        /// after construction would leave the editors bound to the old instance.
        /// </summary>
        private PuntaCarretasPropertyPageViewModel _vm;

        public PuntaCarretasMallInterfaceSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            // Must run first: the editors bound below are created here, and they are null before
            // this call.
            InitializeComponent();

            // Has to come before the bindings, because Binding passes _vm as the data source.
            _vm = new PuntaCarretasPropertyPageViewModel(SettingsManager);

            // Each name must match a view model property exactly; binding resolves it by name, so
            // a misspelt name fails at run time, not at compile time.
            chkHabilitar.DataBindings.Add(Binding("Habilitar"));
            txtRUC.DataBindings.Add(Binding("RUC"));
            txtpcCodigoEmpresa.DataBindings.Add(Binding("CodigoEmpresa"));
            txtpcNumContrato.DataBindings.Add(Binding("NumeroContrato"));
            txtpcCodigoCanal.DataBindings.Add(Binding("CodigoCanal"));
            txtpcRubro.DataBindings.Add(Binding("Rubro"));
            txtpcUsuario.DataBindings.Add(Binding("Usuariows"));
            txtpcClave.DataBindings.Add(Binding("Passws"));
            txtURL.DataBindings.Add(Binding("URL"));
        }

        private Binding Binding(string fieldName)
        {
            // Binds the editor's EditValue with formatting disabled and pushes it to the view
            // model as soon as EditValue changes, rather than waiting for the editor to validate.
            return new Binding("EditValue", _vm, fieldName, false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }

    /// <summary>
    /// Each property is a thin pass-through to one settings key, so the editors always show what
    /// the settings store returns when they read.
    /// </summary>
    public class PuntaCarretasPropertyPageViewModel : INotifyPropertyChanged
    {
        private SettingsManager _settingsManager;

        public PuntaCarretasPropertyPageViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public bool Habilitar
        {
            // Reads false when the setting is absent.
            get { return _settingsManager.getSettingAsBool(SettingKeys.skSystemPuntaCarretasUruguayHabilitado, false); }
            set
            {
                // Comparing with the stored value skips both the write and the event when nothing
                // changed, so a binding that echoes back the same value does not save again or
                // fire a loop.
                if (Habilitar != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemPuntaCarretasUruguayHabilitado, value);
                    OnPropertyChanged(nameof(Habilitar));
                }
            }
        }
        public string URL
        {
            // Reads an empty string, not null, when the setting is absent.
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemPuntaCarretasUruguayURL, ""); }
            set
            {
                // String inequality here is by value, and null differs from an empty string: if
                // nothing is stored (the getter returns "") and null is assigned, this counts as a
                // change, so a write happens.
                if (URL != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemPuntaCarretasUruguayURL, value);
                    OnPropertyChanged(nameof(URL));
                }
            }
        }
        public string RUC
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemPuntaCarretasUruguayRUC, ""); }
            set
            {
                if (RUC != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemPuntaCarretasUruguayRUC, value);
                    OnPropertyChanged(nameof(RUC));
                }
            }
        }
        public string CodigoEmpresa
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemPuntaCarretasUruguayCodigoEmpresa, ""); }
            set
            {
                if (CodigoEmpresa != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemPuntaCarretasUruguayCodigoEmpresa, value);
                    OnPropertyChanged(nameof(CodigoEmpresa));
                }
            }
        }

        public string NumeroContrato
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemPuntaCarretasUruguayNumeroContrato, ""); }
            set
            {
                if (NumeroContrato != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemPuntaCarretasUruguayNumeroContrato, value);
                    OnPropertyChanged(nameof(NumeroContrato));
                }
            }
        }

        public string CodigoCanal
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemPuntaCarretasUruguayCodigoCanal, ""); }
            set
            {
                if (CodigoCanal != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemPuntaCarretasUruguayCodigoCanal, value);
                    OnPropertyChanged(nameof(CodigoCanal));
                }
            }
        }

        public string Rubro
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemPuntaCarretasUruguayRubro, ""); }
            set
            {
                if (Rubro != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemPuntaCarretasUruguayRubro, value);
                    OnPropertyChanged(nameof(Rubro));
                }
            }
        }

        public string Usuariows
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemPuntaCarretasUruguayUsuariows, ""); }
            set
            {
                if (Usuariows != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemPuntaCarretasUruguayUsuariows, value);
                    OnPropertyChanged(nameof(Usuariows));
                }
            }
        }

        public string Passws
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemPuntaCarretasUruguayPassws, ""); }
            set
            {
                if (Passws != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemPuntaCarretasUruguayPassws, value);
                    OnPropertyChanged(nameof(Passws));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the handler to a local means a handler removed between the null check and
            // the call cannot cause a null reference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
