/*
 * Builds the Ultra Genesis settings page. The constructor creates the designer's controls, wraps
 * the page's SettingsManager in a view model, and binds each of the eleven editors to the matching
 * view model property, so edits go straight into the settings. The bindings must come after
 * InitializeComponent, since the editors do not exist before it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Mexico.UltraGenesis
{
    /// <summary>
    /// Ultra Genesis page: its switch, account, environment, issuer and e-mail texts kept in the system settings.
    /// </summary>
    public partial class MxUltraGenesisInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly MxUltraGenesisInterfaceSettingsViewModel _vm;

        public MxUltraGenesisInterfaceSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            _vm = new MxUltraGenesisInterfaceSettingsViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            ckEnabled.DataBindings.Add("EditValue", _vm, "Enabled", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUsuario.DataBindings.Add("EditValue", _vm, "Usuario", false, DataSourceUpdateMode.OnPropertyChanged);
            // The designer sets PasswordChar to '*' on this editor, which only hides the text on
            // screen; the binding still passes the typed text unchanged to Contrasena.
            txtContrasena.DataBindings.Add("EditValue", _vm, "Contrasena", false, DataSourceUpdateMode.OnPropertyChanged);
            txtAmbiente.DataBindings.Add("EditValue", _vm, "Ambiente", false, DataSourceUpdateMode.OnPropertyChanged);
            txtRazon.DataBindings.Add("EditValue", _vm, "Razon", false, DataSourceUpdateMode.OnPropertyChanged);
            txtRFC.DataBindings.Add("EditValue", _vm, "RFC", false, DataSourceUpdateMode.OnPropertyChanged);
            txtRegimen.DataBindings.Add("EditValue", _vm, "Regimen", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCP.DataBindings.Add("EditValue", _vm, "CP", false, DataSourceUpdateMode.OnPropertyChanged);
            txtRutaComprobantes.DataBindings.Add("EditValue", _vm, "RutaComprobantes", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTituloCorreo.DataBindings.Add("EditValue", _vm, "TituloCorreo", false, DataSourceUpdateMode.OnPropertyChanged);
            // txtMensajeCorreo is a MemoEdit, so the bound string can span several lines.
            txtMensajeCorreo.DataBindings.Add("EditValue", _vm, "MensajeCorreo", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
