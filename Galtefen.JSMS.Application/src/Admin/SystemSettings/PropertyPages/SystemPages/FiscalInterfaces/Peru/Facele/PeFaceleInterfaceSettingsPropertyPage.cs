/*
 * Builds a settings page whose designer-created editors are each data-bound to one property of a
 * PeFiscalInterfaceSettingsViewModel created from SettingsManager. The constructor creates the
 * controls, then the view model, then one binding per editor, and that order matters. Every
 * binding targets the DevExpress EditValue property with formatting off and
 * DataSourceUpdateMode.OnPropertyChanged, so an edit reaches the view model as soon as the
 * editor's value changes, not only when focus leaves it.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Peru.Facele
{
    public partial class PeFaceleInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {

        /// <summary>
        /// Shared by every binding; the Binding helper reads it, so it must be set before the
        /// helper's first call.
        /// </summary>
        PeFiscalInterfaceSettingsViewModel _vm;
        public PeFaceleInterfaceSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            // Must run first, because it creates the controls the bindings below attach to.
            InitializeComponent();
            _vm = new PeFiscalInterfaceSettingsViewModel(SettingsManager);
            // The radio group's EditValue is the item value set in the designer, "pruebas" or
            // "productivo", not the caption shown.
            grpAmbiente.DataBindings.Add("EditValue", _vm, nameof(PeFiscalInterfaceSettingsViewModel.Ambiente), false,
               DataSourceUpdateMode.OnPropertyChanged);
            txtRucEmisor_dev.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.RucEmisor_dev)));
            txtRazonSocial_dev.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.RazonSocial_dev)));
            txtNomComercial_dev.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.NomComercial_dev)));
            txtCodSunat_dev.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.CodSunat_dev)));
            txtUbigeo_dev.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.Ubigeo_dev)));
            txtDir_dev.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.Dir_dev)));
            txtUrbanizacion_dev.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.Urbanizacion_dev)));
            txtProvincia_dev.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.Provincia_dev)));
            txtDpto_dev.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.Dpto_dev)));
            txtDistrito_dev.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.Distrito_dev)));
            txtFormato_dev.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.Formato_dev)));
            txtDeclarar_dev.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.Declarar_dev)));
            txtConsultar_dev.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.Consultar_dev)));
            txtObtener_dev.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.Obtener_dev)));
            txtBorrador_dev.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.Borrador_dev)));
            txtDeclarar_pro.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.Declarar_pro)));
            txtConsultar_pro.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.Consultar_pro)));
            txtObtener_pro.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.Obtener_pro)));
            txtBorrador_pro.DataBindings.Add(Binding(nameof(PeFiscalInterfaceSettingsViewModel.Borrador_pro)));
            // Check edits are bound directly rather than through the helper, with the same binding
            // settings.
            chkHabilitado.DataBindings.Add("EditValue", _vm, nameof(PeFiscalInterfaceSettingsViewModel.HabilitadoFacele),
                false, DataSourceUpdateMode.OnPropertyChanged);
            ckAirport.DataBindings.Add("EditValue", _vm, nameof(PeFiscalInterfaceSettingsViewModel.Airport), 
                false, DataSourceUpdateMode.OnPropertyChanged);
            ckTopBrands.DataBindings.Add("EditValue", _vm, nameof(PeFiscalInterfaceSettingsViewModel.TopBrands),
                false, DataSourceUpdateMode.OnPropertyChanged); 
        }
        /// <summary>
        /// Factory for the text editors; callers pass the property name via nameof, so renaming a
        /// view-model property breaks the build instead of only the binding at run time.
        /// </summary>
        private Binding Binding(string fieldName)
        {
            return new Binding("EditValue", _vm, fieldName, false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
