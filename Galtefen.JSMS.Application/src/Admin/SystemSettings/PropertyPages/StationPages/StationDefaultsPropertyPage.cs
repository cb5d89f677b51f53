/*
 * Edits this station's defaults by binding each editor on the page to one property of a
 * StationDefaultsViewModel. The view model is built over AppSession.settings.station, so each
 * change typed into an editor goes through the view model's setter into the station settings. The
 * page keeps no values of its own, only the view model reference.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.StationPages
{
    /// <summary>
    /// Station defaults page: this station's printers, location, card terminal and auto login, kept in the station settings.
    /// </summary>
    public partial class StationDefaultsPropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly StationDefaultsViewModel _vm;

        public StationDefaultsPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            // The bindings need both the editors created by InitializeComponent and this view
            // model, so these steps keep this order.
            _vm = new StationDefaultsViewModel(AppSession.settings.station);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            txtDefaultReceiptPrinter.DataBindings.Add("EditValue", _vm, "DefaultReceiptPrinter", false, DataSourceUpdateMode.OnPropertyChanged);
            // The third argument must match a view-model property name exactly; renaming a
            // property without updating this string leaves a binding that fails at run time, not
            // at compile time.
            txtDefaultChecklistPrinter.DataBindings.Add("EditValue", _vm, "DefaultChecklistPrinter", false, DataSourceUpdateMode.OnPropertyChanged);
            txtDefaultLocation.DataBindings.Add("EditValue", _vm, "DefaultLocation", false, DataSourceUpdateMode.OnPropertyChanged);
            ckShowLocationPopup.DataBindings.Add("EditValue", _vm, "ShowLocationPopup", false, DataSourceUpdateMode.OnPropertyChanged);
            txtPayWareTerminal.DataBindings.Add("EditValue", _vm, "PayWareTerminal", false, DataSourceUpdateMode.OnPropertyChanged);
            txtAutoLoginUser.DataBindings.Add("EditValue", _vm, "AutoLoginUser", false, DataSourceUpdateMode.OnPropertyChanged);
            txtAutoLoginPassword.DataBindings.Add("EditValue", _vm, "AutoLoginPassword", false, DataSourceUpdateMode.OnPropertyChanged);
            ckDisableAutoLogout.DataBindings.Add("EditValue", _vm, "DisableAutoLogout", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
