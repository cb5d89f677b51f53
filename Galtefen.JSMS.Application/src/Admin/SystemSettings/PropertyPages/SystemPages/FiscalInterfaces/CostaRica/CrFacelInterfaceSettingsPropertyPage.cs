/*
 * Shows the Facel fiscal interface settings as ten text editors, each bound both ways to one
 * property of a view model built over the page's settings manager. A typed edit goes into a view
 * model setter, which writes the setting. What the editors display comes from the view model
 * getters, which read the settings back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    /// <summary>
    /// Costa Rica Facel interface page: its account, company, branch and service urls kept in the system settings.
    /// </summary>
    public partial class CrFacelInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        /// <summary>
        /// Kept for the page's lifetime as the data source of every binding below.
        /// </summary>
        private readonly CrFacelInterfaceSettingsViewModel _vm;

        public CrFacelInterfaceSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            // Runs first so that the editors exist before any DataBindings call touches them.
            InitializeComponent();
            // SettingsManager comes from the base page, whose constructor has already run by this
            // point, so it can be handed to the view model here.
            _vm = new CrFacelInterfaceSettingsViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            txtUserName.DataBindings.Add("EditValue", _vm, "UserName", false, DataSourceUpdateMode.OnPropertyChanged);
            // Each data member string must match a view model property name exactly, including
            // spellings such as CiaIdentifiacion and SurcusalId. A mismatch makes the binding
            // fail.
            txtPassword.DataBindings.Add("EditValue", _vm, "Password", false, DataSourceUpdateMode.OnPropertyChanged);
            txtAppCodigo.DataBindings.Add("EditValue", _vm, "AppCodigo", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCiaId.DataBindings.Add("EditValue", _vm, "CiaId", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCiaIdentifiacion.DataBindings.Add("EditValue", _vm, "CiaIdentifiacion", false, DataSourceUpdateMode.OnPropertyChanged);
            txtSurcusalId.DataBindings.Add("EditValue", _vm, "SurcusalId", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTerminalId.DataBindings.Add("EditValue", _vm, "TerminalId", false, DataSourceUpdateMode.OnPropertyChanged);
            txtSerieId.DataBindings.Add("EditValue", _vm, "SerieId", false, DataSourceUpdateMode.OnPropertyChanged);
            txtSendInvoiceUrl.DataBindings.Add("EditValue", _vm, "SendInvoiceUrl", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTokenUrl.DataBindings.Add("EditValue", _vm, "TokenUrl", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
