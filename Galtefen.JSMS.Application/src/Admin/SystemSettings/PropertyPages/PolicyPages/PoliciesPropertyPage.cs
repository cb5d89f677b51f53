using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.PolicyPages
{
    /// <summary>
    /// Policies page: the Policy rows (code, title, active, signature) in an editable grid.
    /// </summary>
    public partial class PoliciesPropertyPage : BaseListPropertyPage
    {
        public PoliciesPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
        }
    }
}
