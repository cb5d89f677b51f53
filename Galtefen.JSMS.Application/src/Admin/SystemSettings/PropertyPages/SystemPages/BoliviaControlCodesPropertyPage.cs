/*
 * Edits the Bolivia control-code invoice settings by binding each editor to one property of a
 * BoliviaControlCodesViewModel. The view model wraps the page's inherited SettingsManager rather
 * than a station scope, so edits go to that manager as they are typed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// Bolivia control codes page: the issuer NIT and the invoice and credit note authorizations kept in the system settings.
    /// </summary>
    public partial class BoliviaControlCodesPropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly BoliviaControlCodesViewModel _vm;

        public BoliviaControlCodesPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            // InitializeComponent must run before this so the editors exist when the bindings
            // below are added.
            _vm = new BoliviaControlCodesViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            ckEnabled.DataBindings.Add("EditValue", _vm, "Enabled", false, DataSourceUpdateMode.OnPropertyChanged);
            txtEmiterNit.DataBindings.Add("EditValue", _vm, "EmiterNit", false, DataSourceUpdateMode.OnPropertyChanged);
            txtAuthorizationNumber.DataBindings.Add("EditValue", _vm, "AuthorizationNumber", false, DataSourceUpdateMode.OnPropertyChanged);
            txtKey.DataBindings.Add("EditValue", _vm, "Key", false, DataSourceUpdateMode.OnPropertyChanged);
            // The limit dates use plain text editors bound to string properties, so no date
            // parsing or formatting happens on the way to the settings.
            txtLimitDate.DataBindings.Add("EditValue", _vm, "LimitDate", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCreditNoteAuthorizationNumber.DataBindings.Add("EditValue", _vm, "CreditNoteAuthorizationNumber", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCreditNoteKey.DataBindings.Add("EditValue", _vm, "CreditNoteKey", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCreditNoteLimitDate.DataBindings.Add("EditValue", _vm, "CreditNoteLimitDate", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
