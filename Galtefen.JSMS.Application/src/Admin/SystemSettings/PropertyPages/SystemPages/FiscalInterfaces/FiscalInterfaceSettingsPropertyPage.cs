/*
 * Shows the global fiscal interface settings as one combo box of generator names and six check
 * boxes, each bound two-way to a property of FiscalInterfaceSettingsViewModel. The view model is
 * built from the base page's SettingsManager, so edits reach the stored settings through it rather
 * than through the page.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    /// <summary>
    /// Fiscal interface global settings page: which fiscal document generator runs and how fiscal documents are made.
    /// </summary>
    public partial class FiscalInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly FiscalInterfaceSettingsViewModel _vm;

        /// <summary>
        /// Order matters: InitializeComponent creates the editors that the bindings attach to, and
        /// the base constructor must already have set SettingsManager before the view model is
        /// built.
        /// </summary>
        public FiscalInterfaceSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            _vm = new FiscalInterfaceSettingsViewModel(SettingsManager);
            // The choices come from FiscalDocumentGeneratingServiceProvider, and Cast<object> is
            // needed because AddRange takes an object array.
            cbSettingsGenerator.Properties.Items.AddRange(FiscalDocumentGeneratingServiceProvider.GetNamesOfFiscalDocumentGeneratingServices().Cast<object>().ToArray());
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            cbSettingsGenerator.DataBindings.Add("EditValue", _vm, "SettingsGenerator", false, DataSourceUpdateMode.OnPropertyChanged);
            ckAllowResending.DataBindings.Add("EditValue", _vm, "AllowResending", false, DataSourceUpdateMode.OnPropertyChanged);
            ckUseServer.DataBindings.Add("EditValue", _vm, "UseServer", false, DataSourceUpdateMode.OnPropertyChanged);
            ckFulfillIfNotGenerated.DataBindings.Add("EditValue", _vm, "FulfillIfNotGenerated", false, DataSourceUpdateMode.OnPropertyChanged);
            ckUseFiscalNumbering.DataBindings.Add("EditValue", _vm, "UseFiscalNumbering", false, DataSourceUpdateMode.OnPropertyChanged);
            ckUseFulfilldate.DataBindings.Add("EditValue", _vm, "UseFulfilldate", false, DataSourceUpdateMode.OnPropertyChanged);
            ckUseTodayDate.DataBindings.Add("EditValue", _vm, "UseTodayDate", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
