using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// Feature flags page: the switches of the features that are turned on store by store.
    /// </summary>
    public partial class FeatureFlagsSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly FeatureFlagsSettingsViewModel _vm;

        public FeatureFlagsSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            _vm = new FeatureFlagsSettingsViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            ckNewInvoiceDetailScreen.DataBindings.Add("EditValue", _vm, "NewInvoiceDetailScreen", false, DataSourceUpdateMode.OnPropertyChanged);
            ckInterStoreTransfersScreen.DataBindings.Add("EditValue", _vm, "InterStoreTransfersScreen", false, DataSourceUpdateMode.OnPropertyChanged);
            ckEcom.DataBindings.Add("EditValue", _vm, "Ecom", false, DataSourceUpdateMode.OnPropertyChanged);
            ckNewManagementTab.DataBindings.Add("EditValue", _vm, "NewManagementTab", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
