/*
 * Lists security groups in a read-only grid and lets the user add, edit or delete them through a
 * SecurityGroupsManager. Nothing is bound until initControls gets a non-null session. That call
 * builds the manager, lets it connect the XPCollection, and makes that collection the grid's data
 * source. Add, or a double-click on a row, opens a modal detail dialog. After the dialog closes,
 * or after a delete, the collection is reloaded, and Delete stays enabled only while a data row is
 * focused.
 */
using Galtefen.Framework.Application.AppSecurity;
namespace Galtefen.JSMS.Application.Framework.AppSecurity
{
    using System;
    using Galtefen.JSMS.Business.Model.Admin.Security;
    using Galtefen.JSMS.Business.Services.Framework.Services.Security;
    using Galtefen.JSMS.Business.Services.Framework.Services.Security.Groups;
    using DevExpress.Xpo;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;

    public partial class SecurityGroupsControl : XtraUserControl
    {
        public AppSession session { get; set; }
        private SecurityGroupsManager _manager;

        public SecurityGroupsControl()
        {
            InitializeComponent();
            this.gvSecurityGroups.FocusedRowChanged += this.gvSecurityGroups_FocusedRowChanged;
            // The session property is still null inside the constructor, so this call does
            // nothing; the owner must call initControls with a session before the grid shows data.
            initControls(session);
        }

        public void initControls(AppSession s)
        {
            if (s != null)
            {
                this._manager = new SecurityGroupsManager(s);
                this._manager.connectXPCollection(this.xpcGroups);
                this.gcSecurityGroups.DataSource = this.xpcGroups;
                // Sets the first Delete state for the newly bound rows, since no focus change may
                // follow.
                this.checkDeleteVisibility();
            }
        }
        private void gvSecurityGroups_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this.checkDeleteVisibility();
        }

        private void checkDeleteVisibility()
        {
            // A negative handle means no data row is focused, for example when the grid is empty,
            // so Delete is disabled then.
            if (this.gvSecurityGroups.FocusedRowHandle >= 0)
            {
                this.sbDelete.Enabled = true;
            }
            else
            {
                this.sbDelete.Enabled = false;
            }
        }

        private void sbAdd_Click(object sender, EventArgs e)
        {
            this.showDetailForm(null);
        }

        private void gvSecurityGroups_DoubleClick(object sender, EventArgs e)
        {
            Group g = this.gvSecurityGroups.GetRow(this.gvSecurityGroups.FocusedRowHandle) as Group;
            if (g != null)
            {
                this.showDetailForm(g);
            }
        }

        private void showDetailForm(Group g)
        {
            frmGroupDetail form;
            // A null group asks the manager for a detail manager for a new group; otherwise the
            // detail manager wraps the chosen group for editing.
            if (g == null)
            {
                form = new frmGroupDetail(this._manager.getNewGroupDetailManager());
            }
            else
            {
                form = new frmGroupDetail(this._manager.getNewGroupDetailManager(g));
            }
            form.ShowDialog();
            form.Dispose();
            // Reloading after the modal dialog returns lets the grid show whatever the dialog
            // stored.
            this.xpcGroups.Reload();
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            Group g = this.gvSecurityGroups.GetRow(this.gvSecurityGroups.FocusedRowHandle) as Group;
            if (g != null)
            {
                this._manager.deleteGroup(g);
                // Reloads so the deleted group leaves the grid and the focus, and with it the
                // Delete state, moves on.
                this.xpcGroups.Reload();
            }
        }
    }
}
