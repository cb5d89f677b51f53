/*
 * Edits the Uruguay Sicfe fiscal settings through a view model rather than a database row. The
 * constructor builds a UyFiscalInterfaceSettingsViewModel from the base page's SettingsManager. It
 * then binds each text editor's EditValue two-way to one property of that model, so the model
 * alone holds the values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Uruguay.Sicfe
{
    /// <summary>
    /// Uruguay Sicfe interface page: the environment, test and production access and issuer data, through UyFiscalInterfaceSettingsViewModel.
    /// </summary>
    public partial class UySicfeInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        /// <summary>
        /// Every binding below reads and writes this one instance, so it must exist before any
        /// binding is added.
        /// </summary>
        private readonly UyFiscalInterfaceSettingsViewModel _vm;

        public UySicfeInterfaceSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            // Must run first because it creates the editors used below; binding before it would
            // dereference null fields.
            InitializeComponent();
            // SettingsManager comes from the base page, whose constructor has already run by this
            // point.
            _vm = new UyFiscalInterfaceSettingsViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            txtAmbiente.DataBindings.Add("EditValue", _vm, "Ambiente", false, DataSourceUpdateMode.OnPropertyChanged);
            // The formatting flag is false, so values pass without format or parse conversion.
            // Property names are strings, so renaming a view model property breaks its binding
            // only at run time.
            txtUsuario_Pruebas.DataBindings.Add("EditValue", _vm, "Usuario_Pruebas", false, DataSourceUpdateMode.OnPropertyChanged);
            txtContrasena_Pruebas.DataBindings.Add("EditValue", _vm, "Contrasena_Pruebas", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTenant_Pruebas.DataBindings.Add("EditValue", _vm, "Tenant_Pruebas", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUsuario_Prod.DataBindings.Add("EditValue", _vm, "Usuario_Prod", false, DataSourceUpdateMode.OnPropertyChanged);
            txtContrasena_Prod.DataBindings.Add("EditValue", _vm, "Contrasena_Prod", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTenant_Prod.DataBindings.Add("EditValue", _vm, "Tenant_Prod", false, DataSourceUpdateMode.OnPropertyChanged);
            // These issuer fields have no test and production pair, unlike the suffixed fields
            // above, so both environments share one value.
            txtRUCEmisor.DataBindings.Add("EditValue", _vm, "RUCEmisor", false, DataSourceUpdateMode.OnPropertyChanged);
            txtRznSoc.DataBindings.Add("EditValue", _vm, "RznSoc", false, DataSourceUpdateMode.OnPropertyChanged);
            txtNomComercial.DataBindings.Add("EditValue", _vm, "NomComercial", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTelefono.DataBindings.Add("EditValue", _vm, "Telefono", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCorreoEmisor.DataBindings.Add("EditValue", _vm, "CorreoEmisor", false, DataSourceUpdateMode.OnPropertyChanged);
            txtEmiSucursal.DataBindings.Add("EditValue", _vm, "EmiSucursal", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCdgDGISucur.DataBindings.Add("EditValue", _vm, "CdgDGISucur", false, DataSourceUpdateMode.OnPropertyChanged);
            txtDomFiscal.DataBindings.Add("EditValue", _vm, "DomFiscal", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCiudad.DataBindings.Add("EditValue", _vm, "Ciudad", false, DataSourceUpdateMode.OnPropertyChanged);
            txtDepartamento.DataBindings.Add("EditValue", _vm, "Departamento", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
