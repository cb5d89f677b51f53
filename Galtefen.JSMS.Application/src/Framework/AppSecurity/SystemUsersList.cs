/*
 * Shows system users in a read-only grid and opens a modal detail form to add or edit one.
 * initControls must receive a non-null session before any other use: it creates the security
 * manager, attaches the user collection as the grid's data source, and enables the add button only
 * if the session passes the user-create check. Double-clicking a user row edits that user, and the
 * add button opens the same form with no user.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Security.Users;
using Galtefen.JSMS.Application.Properties;
using System;
using System.Windows.Forms;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;

namespace Galtefen.JSMS.Application.Framework.AppSecurity
{
    public partial class SystemUsersList : XtraUserControl
    {
        public AppSession session { get; set; }
        SecurityUsersManager _manager;
        public SystemUsersList()
        {
            InitializeComponent();
            // The session property is still unassigned while the constructor runs, so this call
            // does nothing; a caller must call initControls with a session afterwards.
            initControls(session);
        }

        public void initControls(Business.Services.Framework.Services.Security.AppSession s)
        {
            // With a null session the manager stays unset, and showDetailForm would then fail.
            if (s != null)
            {
                _manager = new SecurityUsersManager(s);
                _manager.attachUserXPCollection(this.xpcUsers);
                gcSecurityUsers.DataSource = this.xpcUsers;

                this.sbAdd.Enabled = this._manager.appSession.secCheck(SecDefs.SYSTEM_USERS_CREATE);
            }

        }

        public User getFocusedUser()
        {
            // Gives null when the focused row is not a User, for example when no row is focused.
            return gvSecurityUsers.GetRow(gvSecurityUsers.FocusedRowHandle) as User;
        }

        private void showDetailForm(User user)
        {

            if (user == null)
            {
                using (var form = new Framework.AppSecurity.frmUserDetail(
                    _manager.getNewUserDetailManager()
                    ))
                {
                    form.ShowDialog();
                }
            }
            else
            {
                using (var form = new Framework.AppSecurity.frmUserDetail(
                   _manager.getNewUserDetailManager(user)
                   ))
                {
                    form.ShowDialog();
                }
            }
            // The collection is attached again only after the modal dialog has closed.
            _manager.attachUserXPCollection(this.xpcUsers);
        }


        private void gvSecurityUsers_DoubleClick(object sender, EventArgs e)
        {
            User u = gvSecurityUsers.GetRow(gvSecurityUsers.FocusedRowHandle) as User;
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
