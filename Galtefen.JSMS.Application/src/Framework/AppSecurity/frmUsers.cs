/*
 * Shows users in a read-only grid and opens a modal detail dialog to create a user or edit a
 * double-clicked one. A SecurityUsersManager built from the session attaches the XPCollection that
 * feeds the grid. The form attaches it again after each dialog closes, so the list reflects what
 * the dialog saved. Add and Delete are enabled only when the session's security check grants the
 * create or delete right.
 */
namespace Galtefen.JSMS.Application.Framework.AppSecurity
{
    using System;
    using Galtefen.Charm.Objects;
    using DevExpress.XtraEditors;
    using Galtefen.JSMS.Business.Services.Framework.Services;
    using Galtefen.JSMS.Business.Model.Admin.Security;
    using Galtefen.JSMS.Business.Services.Framework.Services.Base;
    using Galtefen.JSMS.Business.Services.Framework.Services.Security;
    using Galtefen.JSMS.Business.Services.Framework.Services.Security.Users;

    public partial class frmUsers : XtraForm
    {

        private SecurityUsersManager _manager;

        public frmUsers(AppSession s)
        {
            this.InitializeComponent();
            this._manager = new SecurityUsersManager(s);
            this._manager.attachUserXPCollection(this.xpcUsers);
            // Rights are checked once, at construction; the buttons keep these states while the
            // form is open.
            this.sbDelete.Enabled = this._manager.appSession.secCheck(SecDefs.SYSTEM_USERS_DELETE);
            this.sbAdd.Enabled = this._manager.appSession.secCheck(SecDefs.SYSTEM_USERS_CREATE);
        }

        private void showDetailForm(User user)
        {
            frmUserDetail form;

            if (user == null)
            {
                form = new frmUserDetail(this._manager.getNewUserDetailManager());
            }
            else
            {
                form = new frmUserDetail(this._manager.getNewUserDetailManager(user));
            }
            // Disposes the dialog as soon as ShowDialog returns, even if it throws.
            using (form)
            {
                form.ShowDialog();
            }
            // Runs after the dialog is disposed, attaching the collection again so the grid can
            // pick up new or edited users.
            this._manager.attachUserXPCollection(this.xpcUsers);
        }

        private void gvSecurityUsers_DoubleClick(object sender, EventArgs e)
        {
            // The as-cast yields null when the focused handle has no User row, so no dialog opens
            // then.
            User u = this.gvSecurityUsers.GetRow(this.gvSecurityUsers.FocusedRowHandle) as User;

            if (u != null)
            {
                this.showDetailForm(u);
            }
        }

        private void sbAdd_Click(object sender, EventArgs e)
        {
            this.showDetailForm(null);
        }
    }
}
