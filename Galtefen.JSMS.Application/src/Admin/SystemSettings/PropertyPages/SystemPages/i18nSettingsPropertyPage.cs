using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// Language and culture page: the system language (read at start) and whether amounts are shown in USD.
    /// </summary>
    public partial class i18nSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly i18nSettingsViewModel _vm;

        public i18nSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            _vm = new i18nSettingsViewModel(SettingsManager);
            cbLanguage.Properties.Items.AddRange(new object[] { "en", "es", "de", "da" });
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            cbLanguage.DataBindings.Add("EditValue", _vm, "Language", false, DataSourceUpdateMode.OnPropertyChanged);
            ckUseUSDForCurrency.DataBindings.Add("EditValue", _vm, "UseUSDForCurrency", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
