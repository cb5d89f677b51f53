/*
 * Shows an invoice settings page whose editors are all bound through bindingSource1 to a view
 * model built from the base page's SettingsManager, so editing a control writes straight into that
 * view model.
 */
using System;
using DevExpress.XtraEditors;

using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Invoices
{
    public partial class MiscInvoiceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        #region Fields and Properties

MiscInvoiceSettingsViewModel _viewModel;

#endregion

#region Ctors and Init
public MiscInvoiceSettingsPropertyPage(IAppSession appSession)
            : base(appSession)
{
            _viewModel = new MiscInvoiceSettingsViewModel(SettingsManager);

InitializeComponent();
            // Must follow InitializeComponent, which creates bindingSource1 with only the view
            // model's type as its source; this line swaps in the live instance.
            bindingSource1.DataSource = _viewModel;
}

#endregion

#region Events

void MiscInvoiceSettingsPropertyPage_Load(object sender, EventArgs e)
{
}

#endregion
    }
}
