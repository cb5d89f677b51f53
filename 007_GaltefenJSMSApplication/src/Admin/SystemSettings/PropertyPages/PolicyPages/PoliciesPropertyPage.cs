using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.PolicyPages
{
    /// <summary>
    /// Policies page: the Policy rows (code, title, active, signature) in an editable grid.
    /// </summary>
    public partial class PoliciesPropertyPage : BaseSystemSettingPropertyPage
    {
        public PoliciesPropertyPage(IAppSession appSession) : base(appSession)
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
            var item = new Policy(UnitOfWork);
            xpcItems.Add(item);
            gvItems.FocusedRowHandle = gvItems.RowCount - 1;
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            if (gvItems.GetFocusedRow() is Policy item)
            {
                xpcItems.Remove(item);
                item.Delete();
            }
        }
    }
}
