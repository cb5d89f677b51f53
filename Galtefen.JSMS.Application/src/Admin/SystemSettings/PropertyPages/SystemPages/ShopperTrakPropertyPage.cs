/*
 * Edits the ShopperTrak interface settings by binding ten editors to a ShopperTrakViewModel. Each
 * binding reads its view model property when it is attached, so the editors open with the stored
 * values. Each edit then flows back through the matching setter into the settings manager the page
 * inherits.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// ShopperTrak interface page: its switch, interface type, SFTP and API access kept in the system settings.
    /// </summary>
    public partial class ShopperTrakPropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly ShopperTrakViewModel _vm;

        public ShopperTrakPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            // The view model must exist before the bindings below are added. It is built only
            // after InitializeComponent has created the editors it is bound to.
            _vm = new ShopperTrakViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            ckEnabled.DataBindings.Add("EditValue", _vm, "Enabled", false, DataSourceUpdateMode.OnPropertyChanged);
            // Only this binding passes formattingEnabled as true, so the binding's conversion step
            // runs between the editor's value and the int TypeInterface property.
            spTypeInterface.DataBindings.Add("EditValue", _vm, "TypeInterface", true, DataSourceUpdateMode.OnPropertyChanged);
            txtStoreId.DataBindings.Add("EditValue", _vm, "StoreId", false, DataSourceUpdateMode.OnPropertyChanged);
            txtLocalAddress.DataBindings.Add("EditValue", _vm, "LocalAddress", false, DataSourceUpdateMode.OnPropertyChanged);
            txtSFTPServerAddress.DataBindings.Add("EditValue", _vm, "SFTPServerAddress", false, DataSourceUpdateMode.OnPropertyChanged);
            txtSFTPServerUser.DataBindings.Add("EditValue", _vm, "SFTPServerUser", false, DataSourceUpdateMode.OnPropertyChanged);
            txtSFTPServerPassword.DataBindings.Add("EditValue", _vm, "SFTPServerPassword", false, DataSourceUpdateMode.OnPropertyChanged);
            txtAPIUrl.DataBindings.Add("EditValue", _vm, "APIUrl", false, DataSourceUpdateMode.OnPropertyChanged);
            txtAPIUser.DataBindings.Add("EditValue", _vm, "APIUser", false, DataSourceUpdateMode.OnPropertyChanged);
            txtAPIPass.DataBindings.Add("EditValue", _vm, "APIPass", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
