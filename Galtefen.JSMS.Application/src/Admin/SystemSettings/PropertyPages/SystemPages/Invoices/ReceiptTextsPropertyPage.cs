using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Invoices
{
    /// <summary>
    /// Invoice type receipt texts page: the InvoiceTypeReceiptText rows (six receipt lines by invoice type) in an editable grid.
    /// </summary>
    public partial class ReceiptTextsPropertyPage : BaseListPropertyPage
    {
        public ReceiptTextsPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
        }
    }
}
