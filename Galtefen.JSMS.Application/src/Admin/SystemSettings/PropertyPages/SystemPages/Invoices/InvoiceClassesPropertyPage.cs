using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Invoices
{
    /// <summary>
    /// Invoice classes page: the InvoiceClass rows in an editable grid.
    /// </summary>
    public partial class InvoiceClassesPropertyPage : BaseListPropertyPage
    {
        public InvoiceClassesPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
        }
    }
}
