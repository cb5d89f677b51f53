using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers.ReceiptTemplates
{
    /// <summary>
    /// Receipt templates page: the ReceiptReportTemplate rows (which report template prints which receipt) in an editable grid.
    /// </summary>
    public partial class ReceiptTemplatesPropertyPage : BaseListPropertyPage
    {
        public ReceiptTemplatesPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
        }
    }
}
