/*
 * Builds a settings page for a mall interface from the designer layout and ties each editor on it
 * to one property of a view model. The view model is created from the page's SettingsManager, and
 * every binding targets the editor's EditValue with OnPropertyChanged, so each change in an editor
 * is written to the view model at once. InitializeComponent must run first, because the editor
 * fields are null until it creates them.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.MallInterfaces;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.MallInterfaces {
    public partial class MagicBoxMallInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage {

        //-----------------------------------------------------------------------------------------------------
        private MagicBoxMallInterfaceSettingsPropertyPageViewModel _viewModel;
        //-----------------------------------------------------------------------------------------------------

        //-----------------------------------------------------------------------------------------------------
        public MagicBoxMallInterfaceSettingsPropertyPage(IAppSession sess) : base(sess) {

            // This call is required by the designer.
            InitializeComponent();

            // The view model has to exist before the bindings below, which all use it as their
            // data source.
            _viewModel = new MagicBoxMallInterfaceSettingsPropertyPageViewModel(this.SettingsManager);

            // Only a second reference to this same page; the bindings act on the page's own
            // controls.
            Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.MallInterfaces.MagicBoxMallInterfaceSettingsPropertyPage window = this;

            // bind
            window.ckEnabled.DataBindings.Add("EditValue", _viewModel, "Enabled", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // Each property name string must match a public property on the view model exactly, or
            // WinForms throws an ArgumentException when the binding is added. Passing false for
            // formattingEnabled means EditValue is handed over without Format or Parse conversion.
            window.txtCodLocal.DataBindings.Add("EditValue", _viewModel, "CodLocal", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            window.txtTerminalID.DataBindings.Add("EditValue", _viewModel, "TerminalID", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            // These editors sit inside groupControl1, and each binds to the property named by its
            // field name without the "txt" prefix.
            window.txtRUTEMISOR.DataBindings.Add("EditValue", _viewModel, "RUTEMISOR", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            window.txtRZNSOCEMISOR.DataBindings.Add("EditValue", _viewModel, "RZNSOCEMISOR", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            window.txtGIROEMISOR.DataBindings.Add("EditValue", _viewModel, "GIROEMISOR", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            window.txtCDGSIISUCUR.DataBindings.Add("EditValue", _viewModel, "CDGSIISUCUR", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            window.txtDIRORIGEN.DataBindings.Add("EditValue", _viewModel, "DIRORIGEN", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            window.txtCMNAORIGEN.DataBindings.Add("EditValue", _viewModel, "CMNAORIGEN", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            window.txtCIUDADORIGEN.DataBindings.Add("EditValue", _viewModel, "CIUDADORIGEN", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            window.txtVersionTRX.DataBindings.Add("EditValue", _viewModel, "VersionTRX", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            // These editors sit inside groupControl2, and here the property names drop the "Mall"
            // part too, so txtMallHost binds to Host.
            window.txtMallHost.DataBindings.Add("EditValue", _viewModel, "Host", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            window.txtMallFolder.DataBindings.Add("EditValue", _viewModel, "Folder", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            window.txtMallUsername.DataBindings.Add("EditValue", _viewModel, "Username", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            window.txtMallPassword.DataBindings.Add("EditValue", _viewModel, "Password", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        }
        //-----------------------------------------------------------------------------------------------------
    }
}
