using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model.Interface.Big;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Interfaces
{
    /// <summary>
    /// Big interface page: when the export runs and where it is sent, in the BigInterfaceSettings row.
    /// </summary>
    public partial class BigInterfacePropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly BigInterfaceSettings _settings;

        public BigInterfacePropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            // The lowest-id row is edited; with none, a new one is made in the page's unit of work,
            // which is saved when the page is left.
            _settings = new XPQuery<BigInterfaceSettings>(UnitOfWork).OrderBy(s => s.id).FirstOrDefault() ?? new BigInterfaceSettings(UnitOfWork);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            ckEnabled.DataBindings.Add("EditValue", _settings, "Enabled", false, DataSourceUpdateMode.OnPropertyChanged);
            tsTimeOfDayToRunTimeSpan.DataBindings.Add("EditValue", _settings, "TimeOfDayToRunTimeSpan", true, DataSourceUpdateMode.OnPropertyChanged);
            spRunFrequencyDays.DataBindings.Add("EditValue", _settings, "RunFrequencyDays", true, DataSourceUpdateMode.OnPropertyChanged);
            txtSftpSite.DataBindings.Add("EditValue", _settings, "SftpSite", false, DataSourceUpdateMode.OnPropertyChanged);
            txtSftpFolder.DataBindings.Add("EditValue", _settings, "SftpFolder", false, DataSourceUpdateMode.OnPropertyChanged);
            txtSftpUser.DataBindings.Add("EditValue", _settings, "SftpUser", false, DataSourceUpdateMode.OnPropertyChanged);
            txtSftpPassword.DataBindings.Add("EditValue", _settings, "SftpPassword", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
