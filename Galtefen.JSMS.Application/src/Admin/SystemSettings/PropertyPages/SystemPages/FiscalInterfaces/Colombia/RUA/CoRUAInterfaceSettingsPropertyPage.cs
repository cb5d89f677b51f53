/*
 * Connects the editors of the RUA interface settings page to a view model built over the base
 * page's SettingsManager. The constructor binds the test (_Dev) and production (_Pro) editors to
 * their matching view-model properties by name, the checkbox to Enabled, and the radio group to
 * Ambiente. Ambiente receives the item values "pruebas" or "produccion".
 */
using System.Windows.Forms;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Colombia.RUA
{
    public partial class CoRUAInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        CoRUAInterfaceSettingsViewModel _vm;

        public CoRUAInterfaceSettingsPropertyPage(IAppSession appSession)
            : base(appSession)
        {
            // Must run before any binding, because the editor fields stay null until
            // InitializeComponent creates them.
            InitializeComponent();
            // Assigned before the Binding helper is first called, since the helper reads _vm.
            _vm = new CoRUAInterfaceSettingsViewModel(this.SettingsManager);

            // Pruebas
            this.ckEnabled.DataBindings.Add("EditValue", _vm, "Enabled", false, DataSourceUpdateMode.OnPropertyChanged);
            this.txtUsuario_Dev.DataBindings.Add(this.Binding("Usuario_Dev"));
            this.txtContrasena_Dev.DataBindings.Add(this.Binding("Contrasena_Dev"));
            this.txtURLLogin_Dev.DataBindings.Add(this.Binding("URLLogin_Dev"));
            this.txtURLFactura_Dev.DataBindings.Add(this.Binding("URLFactura_Dev"));
            this.txtURLNC_Dev.DataBindings.Add(this.Binding("URLNC_Dev"));
            this.txtNIT_Dev.DataBindings.Add(this.Binding("NIT_Dev"));
            // Each string must match a view-model property name exactly. This editor binds to
            // Estado_Dev, not a URLEstado-style name.
            this.txtURLEstado_Dev.DataBindings.Add(this.Binding("Estado_Dev"));
            this.txtQR_Dev.DataBindings.Add(this.Binding("QR_Dev"));
            // Productivo
            this.txtUsuario_Pro.DataBindings.Add(this.Binding("Usuario_Pro"));
            this.txtContrasena_Pro.DataBindings.Add(this.Binding("Contrasena_Pro"));
            this.txtURLLogin_Pro.DataBindings.Add(this.Binding("URLLogin_Pro"));
            this.txtURLFactura_Pro.DataBindings.Add(this.Binding("URLFactura_Pro"));
            this.txtURLNC_Pro.DataBindings.Add(this.Binding("URLNC_Pro"));
            this.txtNIT_Pro.DataBindings.Add(this.Binding("NIT_Pro"));
            this.txtURLEstado_Pro.DataBindings.Add(this.Binding("Estado_Pro"));
            this.txtQR_Pro.DataBindings.Add(this.Binding("QR_Pro"));
            // Ambiente a usar
            this.grpAmbiente.DataBindings.Add("EditValue", _vm, "Ambiente", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        private Binding Binding(string fieldName)
        {
            // OnPropertyChanged writes each edit to the view model at once, not on validation.
            // Formatting is off, so EditValue passes through unconverted.
            return new Binding("EditValue", _vm, fieldName, false, DataSourceUpdateMode.OnPropertyChanged);
        }

    }
}
