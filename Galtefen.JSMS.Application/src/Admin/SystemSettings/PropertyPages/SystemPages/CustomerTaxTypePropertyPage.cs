using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// Customer tax types page: the CustomerTaxType rows in an editable grid.
    /// </summary>
    public partial class CustomerTaxTypePropertyPage : BaseListPropertyPage
    {
        public CustomerTaxTypePropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
        }
    }
}
