using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Argentina.FiscalPrinter
{
    /// <summary>
    /// Argentine fiscal printers page: the FiscalPrinter rows (name, address and port) in an editable grid.
    /// </summary>
    public partial class ArFiscalPrintersPropertyPage : BaseListPropertyPage
    {
        public ArFiscalPrintersPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
        }
    }
}
