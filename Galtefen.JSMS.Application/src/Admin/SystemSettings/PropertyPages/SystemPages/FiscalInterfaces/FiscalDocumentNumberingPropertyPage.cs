using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    /// <summary>
    /// Fiscal document numbering page: the CharmInvoiceFiscalDocumentNumbering rows in an editable grid.
    /// </summary>
    public partial class FiscalDocumentNumberingPropertyPage : BaseListPropertyPage
    {
        public FiscalDocumentNumberingPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
        }
    }
}
