using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// Customer ID document types page: the CustomerIdDocumentType rows in an editable grid.
    /// </summary>
    public partial class CustomerDocumentTypePropertyPage : BaseListPropertyPage
    {
        public CustomerDocumentTypePropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
        }
    }
}
