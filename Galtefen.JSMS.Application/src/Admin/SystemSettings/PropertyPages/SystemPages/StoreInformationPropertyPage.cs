/*
 * Edits the store and company details by binding nine text editors to a StoreInformationViewModel.
 * Attaching a binding reads its property, so the editors show the stored settings when the page
 * opens. Edits pass back through the view model setters into the settings manager the page
 * inherits from its base.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// Store information page: the store's name, address, phone and company details kept in the system settings.
    /// </summary>
    public partial class StoreInformationPropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly StoreInformationViewModel _vm;

        public StoreInformationPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            // The view model is built after InitializeComponent has created the editors and before
            // any binding is added, since each Add needs both the control and the data source.
            _vm = new StoreInformationViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            txtStoreName.DataBindings.Add("EditValue", _vm, "StoreName", false, DataSourceUpdateMode.OnPropertyChanged);
            txtStoreAddress1.DataBindings.Add("EditValue", _vm, "StoreAddress1", false, DataSourceUpdateMode.OnPropertyChanged);
            txtStoreCityStateZip.DataBindings.Add("EditValue", _vm, "StoreCityStateZip", false, DataSourceUpdateMode.OnPropertyChanged);
            txtStorePhone.DataBindings.Add("EditValue", _vm, "StorePhone", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCompanyName.DataBindings.Add("EditValue", _vm, "CompanyName", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCompanyTaxCode.DataBindings.Add("EditValue", _vm, "CompanyTaxCode", false, DataSourceUpdateMode.OnPropertyChanged);
            txtInternationalStoreId.DataBindings.Add("EditValue", _vm, "InternationalStoreId", false, DataSourceUpdateMode.OnPropertyChanged);
            txtPosCode.DataBindings.Add("EditValue", _vm, "PosCode", false, DataSourceUpdateMode.OnPropertyChanged);
            // All nine bindings pass formattingEnabled as false; every bound property here is a
            // string.
            txtPosName.DataBindings.Add("EditValue", _vm, "PosName", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
