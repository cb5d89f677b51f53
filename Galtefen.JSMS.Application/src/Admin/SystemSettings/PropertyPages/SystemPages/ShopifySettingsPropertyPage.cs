using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// Shopify settings page: whether the Shopify menu is shown.
    /// </summary>
    public partial class ShopifySettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly ShopifySettingsViewModel _vm;

        public ShopifySettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            _vm = new ShopifySettingsViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            ckShowMenu.DataBindings.Add("EditValue", _vm, "ShowMenu", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
