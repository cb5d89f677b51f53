using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model.Compliance;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.CompliancePages
{
    /// <summary>
    /// Compliance triggers page: the ComplianceTriggerDefinition rows (what triggers a compliance action and which) in an editable grid.
    /// </summary>
    public partial class ComplianceTriggersPropertyPage : BaseSystemSettingPropertyPage
    {
        public ComplianceTriggersPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The collection loads and edits its rows in the page's unit of work, which is saved (or
        /// dropped) when the page is left.
        /// </summary>
        private void xpcItems_ResolveSession(object sender, ResolveSessionEventArgs e)
        {
            e.Session = UnitOfWork;
        }

        private void sbAdd_Click(object sender, EventArgs e)
        {
            var item = new ComplianceTriggerDefinition(UnitOfWork);
            xpcItems.Add(item);
            gvItems.FocusedRowHandle = gvItems.RowCount - 1;
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            if (gvItems.GetFocusedRow() is ComplianceTriggerDefinition item)
            {
                xpcItems.Remove(item);
                item.Delete();
            }
        }
    }
}
