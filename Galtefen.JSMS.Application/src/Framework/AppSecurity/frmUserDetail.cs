/*
 * Loads one user's fields and group memberships from the detail manager into the editors, and on
 * OK writes them back onto the same user object and commits through the manager. Groups come from
 * the user's own session, sorted by name. The checked list is filled in that same order, so list
 * item i always stands for _groups[i]. _done records that the manager's changes were either
 * committed or rolled back, so the close handler rolls back only when OK did not finish.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security.Users;

namespace Galtefen.JSMS.Application.Framework.AppSecurity
{
    /// <summary>
    /// Edits one user through its detail manager: login, name, e-mail, code, password, inactive
    /// flag and the groups the user belongs to. OK commits the manager's changes (it refuses a
    /// login another user holds); Cancel and closing roll them back.
    /// </summary>
    public partial class frmUserDetail : XtraForm
    {
        private readonly SecurityUserDetailManager _manager;
        /// <summary>
        /// Parallel to clbGroups.Items: both are built in the same loop, and OK relies on that
        /// index match to map checks back to groups.
        /// </summary>
        private readonly Group[] _groups;
        /// <summary>
        /// Set once after a successful commit or a rollback, so closing rolls back at most once and
        /// never after a commit.
        /// </summary>
        private bool _done;

        public frmUserDetail(SecurityUserDetailManager manager)
        {
            _manager = manager;
            InitializeComponent();
            var user = _manager.user;
            txtUserName.Text = user.UserName;
            // An existing user (non-null UserName) keeps its login read-only unless the manager
            // allows renaming, while a new user with a null login can always type one.
            txtUserName.Properties.ReadOnly = user.UserName != null && !_manager.allowChangeName;
            txtName.Text = user.Name;
            txtEMail.Text = user.EMail;
            txtUserCode.Text = user.UserCode;
            txtPassword.Text = user.Password;
            // Confirm is prefilled with the stored password, so OK passes the match check when
            // neither box is touched.
            txtConfirm.Text = user.Password;
            chkInActive.Checked = user.InActive;
            _groups = user.Session.Query<Group>().OrderBy(g => g.Name).ToArray();
            foreach (var group in _groups)
            {
                clbGroups.Items.Add(group.Name, user.Groups.Contains(group));
            }
            // Fires for Cancel, the window's close box or any other close that did not come
            // through a successful OK.
            FormClosed += (s, e) => { if (!_done) { _done = true; _manager.rollbackChanges(); } };
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtUserName.Text))
            {
                XtraMessageBox.Show("Enter the login.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // ?? "" makes a null box equal an empty one.
            if ((txtPassword.Text ?? "") != (txtConfirm.Text ?? ""))
            {
                XtraMessageBox.Show("The passwords do not match.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var user = _manager.user;
            user.UserName = txtUserName.Text;
            user.Name = txtName.Text;
            user.EMail = txtEMail.Text;
            user.UserCode = txtUserCode.Text;
            user.Password = txtPassword.Text ?? "";
            user.InActive = chkInActive.Checked;
            // Only differences are applied. For example, if the user is in Admin and Sales and
            // only Admin stays checked, Sales is removed and Admin is left alone.
            for (int i = 0; i < _groups.Length; i++)
            {
                bool member = user.Groups.Contains(_groups[i]);
                if (clbGroups.GetItemChecked(i) && !member)
                {
                    user.Groups.Add(_groups[i]);
                }
                else if (!clbGroups.GetItemChecked(i) && member)
                {
                    user.Groups.Remove(_groups[i]);
                }
            }
            try
            {
                _manager.commitChanges();
            }
            catch (ValidationFailedException ex)
            {
                // General errors come first, then each validation message, one per line. The form
                // stays open with _done false, so a later close still rolls back.
                XtraMessageBox.Show(string.Join(Environment.NewLine, ex.errors.Concat(ex.validationErrors.Select(er => er.message))), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Must precede Close(), or the FormClosed handler would roll back the changes just
            // committed.
            _done = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
