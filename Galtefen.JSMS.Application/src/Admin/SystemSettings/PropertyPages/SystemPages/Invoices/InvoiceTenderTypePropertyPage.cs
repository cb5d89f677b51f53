using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Invoices
{
    /// <summary>
    /// Invoice tender types page: the TenderType rows in an editable grid.
    /// </summary>
    public partial class InvoiceTenderTypePropertyPage : BaseListPropertyPage
    {
        public InvoiceTenderTypePropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
        }
    }
}
