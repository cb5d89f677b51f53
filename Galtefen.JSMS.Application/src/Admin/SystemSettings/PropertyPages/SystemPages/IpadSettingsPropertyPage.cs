using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// iPad settings page: the iPad options kept in the system settings and the iPadSettings row (book reload time, required version).
    /// </summary>
    public partial class IpadSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly IpadSettingsViewModel _vm;
        private readonly iPadSettings _settings;

        public IpadSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            _vm = new IpadSettingsViewModel(SettingsManager);
            // The lowest-id row is edited; with none, a new one is made in the page's unit of work,
            // which is saved when the page is left.
            _settings = new XPQuery<iPadSettings>(UnitOfWork).OrderBy(s => s.id).FirstOrDefault() ?? new iPadSettings(UnitOfWork);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            ckShowSupport.DataBindings.Add("EditValue", _vm, "ShowSupport", false, DataSourceUpdateMode.OnPropertyChanged);
            ckSendExternalNumberAsEan.DataBindings.Add("EditValue", _vm, "SendExternalNumberAsEan", false, DataSourceUpdateMode.OnPropertyChanged);
            deMinBookReloadTime.DataBindings.Add("EditValue", _settings, "MinBookReloadTime", true, DataSourceUpdateMode.OnPropertyChanged);
            txtCurrentRequiredVersion.DataBindings.Add("EditValue", _settings, "CurrentRequiredVersion", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
