using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.CompliancePages
{
    /// <summary>
    /// Compliance triggers page: the ComplianceTriggerDefinition rows (what triggers a compliance action and which) in an editable grid.
    /// </summary>
    public partial class ComplianceTriggersPropertyPage : BaseListPropertyPage
    {
        public ComplianceTriggersPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
        }
    }
}
