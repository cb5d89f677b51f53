/*
 * Shows the SAP sales interface and Vtol gift card settings as editors, each bound to one property
 * of a single view model. The page keeps no copy of any value: the controls show what the view
 * model reads from the settings manager, and each edit is handed back to it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.MallInterfaces
{
    /// <summary>
    /// Ultra SAP / Vtol page: the SAP sales interface and the Vtol gift card host kept in the system settings.
    /// </summary>
    public partial class SAPUltraMallInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        /// <summary>
        /// The one data source behind every binding below, so all controls read and write through
        /// the same settings manager.
        /// </summary>
        private readonly SAPUltraMallInterfaceSettingsViewModel _vm;

        public SAPUltraMallInterfaceSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            // Creates the controls, so it has to run before any DataBindings call below.
            InitializeComponent();
            _vm = new SAPUltraMallInterfaceSettingsViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            ckEnabled.DataBindings.Add("EditValue", _vm, "Enabled", false, DataSourceUpdateMode.OnPropertyChanged);
            // Each property name is passed as a string, so renaming a view-model property without
            // changing it here breaks that binding at run time, not at compile time.
            txtAmbiente.DataBindings.Add("EditValue", _vm, "Ambiente", false, DataSourceUpdateMode.OnPropertyChanged);
            txtPOSdev.DataBindings.Add("EditValue", _vm, "POSdev", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUserdev.DataBindings.Add("EditValue", _vm, "Userdev", false, DataSourceUpdateMode.OnPropertyChanged);
            txtPassdev.DataBindings.Add("EditValue", _vm, "Passdev", false, DataSourceUpdateMode.OnPropertyChanged);
            txtPOSpro.DataBindings.Add("EditValue", _vm, "POSpro", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUserpro.DataBindings.Add("EditValue", _vm, "Userpro", false, DataSourceUpdateMode.OnPropertyChanged);
            txtPasspro.DataBindings.Add("EditValue", _vm, "Passpro", false, DataSourceUpdateMode.OnPropertyChanged);
            ckGiftCardUltraEnabled.DataBindings.Add("EditValue", _vm, "GiftCardUltraEnabled", false, DataSourceUpdateMode.OnPropertyChanged);
            txtVtolPOS.DataBindings.Add("EditValue", _vm, "VtolPOS", false, DataSourceUpdateMode.OnPropertyChanged);
            txtVtolAmbiente.DataBindings.Add("EditValue", _vm, "VtolAmbiente", false, DataSourceUpdateMode.OnPropertyChanged);
            txtVtolHostProd.DataBindings.Add("EditValue", _vm, "VtolHostProd", false, DataSourceUpdateMode.OnPropertyChanged);
            txtVtolHostCalidad.DataBindings.Add("EditValue", _vm, "VtolHostCalidad", false, DataSourceUpdateMode.OnPropertyChanged);
            // Port and both timeouts are bound as plain text, and the view model stores them as
            // strings, so nothing here checks that they are numbers.
            txtVtolPuerto.DataBindings.Add("EditValue", _vm, "VtolPuerto", false, DataSourceUpdateMode.OnPropertyChanged);
            txtVtolCompTimeout.DataBindings.Add("EditValue", _vm, "VtolCompTimeout", false, DataSourceUpdateMode.OnPropertyChanged);
            txtVtolResTimeout.DataBindings.Add("EditValue", _vm, "VtolResTimeout", false, DataSourceUpdateMode.OnPropertyChanged);
            txtVtolApiPiorpi.DataBindings.Add("EditValue", _vm, "VtolApiPiorpi", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
