/*
 * Binds the AlreVan settings page's editors to a view model built from the base page's
 * SettingsManager. Each binding targets the editor's EditValue and uses OnPropertyChanged, so the
 * view model receives a value as soon as the control's value changes rather than when focus leaves
 * it.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Chile.AlreVan
{
    /// <summary>
    /// AlreVan Interface Options Page
    /// </summary>
    public partial class ClAlreVanInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
	    private ClAlreVanInterfaceSettingsViewModel _vm;

        public ClAlreVanInterfaceSettingsPropertyPage(IAppSession appSession) : base(appSession)
		{
			this.InitializeComponent();

		    // Must follow InitializeComponent, which creates the controls bound below, and must
		    // precede the bindings, each of which captures _vm as its data source.
		    _vm = new ClAlreVanInterfaceSettingsViewModel(SettingsManager);
            
			// Bind data fields
            ckEnabled.DataBindings.Add("EditValue",this._vm,"Enabled",false,DataSourceUpdateMode.OnPropertyChanged);
            ckVentaDevolAllowed.DataBindings.Add("EditValue", this._vm, "VentaDevolAllowed", false, DataSourceUpdateMode.OnPropertyChanged);
            
            txtRUTEmisor.DataBindings.Add(Binding("RUTEmisor"));
            txtRznSoc.DataBindings.Add(Binding("RznSoc"));
            txtGiroEmis.DataBindings.Add(Binding("GiroEmis"));
            txtActeco.DataBindings.Add(Binding("Acteco"));
            txtDirOrigen.DataBindings.Add(Binding("DirOrigen"));
            txtCmnaOrigen.DataBindings.Add(Binding("CmnaOrigen"));
            txtCiudadOrigen.DataBindings.Add(Binding("CiudadOrigen"));
            txtSucursal.DataBindings.Add(Binding("Sucursal"));

        }

        /// <summary>
        /// Builds the binding shared by the text editors, matching the check boxes' settings:
        /// EditValue, formattingEnabled false, OnPropertyChanged.
        /// </summary>
        private System.Windows.Forms.Binding Binding(string fieldName)
        {
            return new System.Windows.Forms.Binding("EditValue", _vm, fieldName, false,
                DataSourceUpdateMode.OnPropertyChanged);
        }
	}
}
