/*
 * Shows the GTI fiscal interface settings: an on/off switch, credentials and seven other fields,
 * each bound both ways to one view model property over the page's settings manager. An edit goes
 * straight into a view model setter and so into the settings. The editors first display the values
 * the getters read back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    /// <summary>
    /// Costa Rica GTI interface page: its switch, account and service urls kept in the system settings.
    /// </summary>
    public partial class CrGTIInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        /// <summary>
        /// The one data source shared by all nine bindings.
        /// </summary>
        private readonly CrGTIInterfaceSettingsViewModel _vm;

        public CrGTIInterfaceSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            // Built only after InitializeComponent, because the designer code creates every editor
            // bound below.
            _vm = new CrGTIInterfaceSettingsViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            ckEnabled.DataBindings.Add("EditValue", _vm, "Enabled", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUserName.DataBindings.Add("EditValue", _vm, "UserName", false, DataSourceUpdateMode.OnPropertyChanged);
            txtPassword.DataBindings.Add("EditValue", _vm, "Password", false, DataSourceUpdateMode.OnPropertyChanged);
            // This is the only binding with formatting turned on. NumCuenta is an int, while the
            // other members are strings or a bool. The binding's formatting converts between the
            // spin editor's value and that int.
            spNumCuenta.DataBindings.Add("EditValue", _vm, "NumCuenta", true, DataSourceUpdateMode.OnPropertyChanged);
            txtSucursal.DataBindings.Add("EditValue", _vm, "Sucursal", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTerminal.DataBindings.Add("EditValue", _vm, "Terminal", false, DataSourceUpdateMode.OnPropertyChanged);
            txtAmbiente.DataBindings.Add("EditValue", _vm, "Ambiente", false, DataSourceUpdateMode.OnPropertyChanged);
            txtURLPruebas.DataBindings.Add("EditValue", _vm, "URLPruebas", false, DataSourceUpdateMode.OnPropertyChanged);
            txtURLProductivo.DataBindings.Add("EditValue", _vm, "URLProductivo", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
