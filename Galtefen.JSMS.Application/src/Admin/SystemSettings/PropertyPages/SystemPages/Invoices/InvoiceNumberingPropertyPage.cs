using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Invoices
{
    /// <summary>
    /// Invoice numbering page: the InvoiceNumber rows (prefix, suffix, next and last number by invoice type) in an editable grid.
    /// </summary>
    public partial class InvoiceNumberingPropertyPage : BaseListPropertyPage
    {
        public InvoiceNumberingPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
        }
    }
}
