using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// Ultra POS interface page: its switch, service url, store id and file import folders kept in the system settings.
    /// </summary>
    public partial class UltraInterfacePropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly UltraInterfaceViewModel _vm;

        public UltraInterfacePropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            _vm = new UltraInterfaceViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            ckEnabled.DataBindings.Add("EditValue", _vm, "Enabled", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUrl.DataBindings.Add("EditValue", _vm, "Url", false, DataSourceUpdateMode.OnPropertyChanged);
            txtStoreId.DataBindings.Add("EditValue", _vm, "StoreId", false, DataSourceUpdateMode.OnPropertyChanged);
            txtFileImportFolder.DataBindings.Add("EditValue", _vm, "FileImportFolder", false, DataSourceUpdateMode.OnPropertyChanged);
            txtFileImportDoneFolder.DataBindings.Add("EditValue", _vm, "FileImportDoneFolder", false, DataSourceUpdateMode.OnPropertyChanged);
            txtFileImportReportEmail.DataBindings.Add("EditValue", _vm, "FileImportReportEmail", false, DataSourceUpdateMode.OnPropertyChanged);
            txtFileImportStyleNumberMaps.DataBindings.Add("EditValue", _vm, "FileImportStyleNumberMaps", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
