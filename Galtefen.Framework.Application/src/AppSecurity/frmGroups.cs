/*
 * Shows security groups in a read-only grid bound to an XPO collection that the groups manager
 * connects when the form is built. Add and double-click both go through showDetailForm, which
 * opens a modal detail form and reloads the collection once it closes. Delete asks for
 * confirmation before calling the manager and reloading.
 */
using System;
using DevExpress.XtraEditors;
using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Services;

namespace Galtefen.Framework.Application.AppSecurity
{
    public partial class frmGroups :XtraForm
    {
        private SecurityGroupsManager _manager;

        public frmGroups(AppSession s)
        {
            InitializeComponent();
            _manager = new SecurityGroupsManager(s);
            // This must run after InitializeComponent, because xpcGroups is created there.
            _manager.connectXPCollection(xpcGroups);
            checkDeleteVisibility();
        }

        private void gvSecurityGroups_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            checkDeleteVisibility();
        }

        private void checkDeleteVisibility()
        {
            // A negative handle, such as the invalid handle of an empty grid, is not a data row,
            // so Delete stays disabled.
            if(gvSecurityGroups.FocusedRowHandle >= 0)
            {
                sbDelete.Enabled = true;
            }
            else
            {
                sbDelete.Enabled = false;
            }
        }

        private void sbAdd_Click(object sender, EventArgs e)
        {
            showDetailForm(null);
        }

        private void gvSecurityGroups_DoubleClick(object sender, EventArgs e)
        {
            // The "as" cast gives null when no Group row is focused, so the double-click is
            // ignored.
            Group g = gvSecurityGroups.GetRow(gvSecurityGroups.FocusedRowHandle) as Group;
            if(g != null)
            {
                showDetailForm(g);
            }
        }

        private void showDetailForm(Group g)
        {
            frmGroupDetail f;
            // Null means a new group, so the detail manager is created without an existing group.
            if (g == null)
            {
                f = new frmGroupDetail(_manager.getNewGroupDetailManager());
            }
            else
            {
                f = new frmGroupDetail(_manager.getNewGroupDetailManager(g));
            }
            // ShowDialog blocks until the detail form closes, so Dispose and Reload run only after
            // editing ends.
            f.ShowDialog();
            f.Dispose();
            xpcGroups.Reload();
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            Group g = gvSecurityGroups.GetRow(gvSecurityGroups.FocusedRowHandle) as Group;
            if(g != null)
            {
                var res = DevExpress.XtraEditors.XtraMessageBox.Show("You are about to delete a group, are you sure you want to do this?", "Are you sure", System.Windows.Forms.MessageBoxButtons.YesNo);
                // Only an explicit Yes deletes. The reload then drops the removed row from the
                // grid.
                if(res == System.Windows.Forms.DialogResult.Yes)
                {
                    _manager.deleteGroup(g);
                    xpcGroups.Reload();
                }
            }
        }
    }
}
