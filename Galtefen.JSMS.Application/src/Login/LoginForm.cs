/*
 * A login dialog. The Login button asks the security manager for a session from the typed name and
 * password. On success it stores the session on the app state, records UserAuthenticated and
 * closes with OK; on failure the form stays open. Change Database and Cancel close with Retry and
 * Cancel, and each records its action in results.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.Infrastructure;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Login
{
    /// <summary>
    /// Asks for the user name and password and begins the user's session through the security
    /// manager. A session begun here is set on the app state's userSession, which is what
    /// JSMSApplicationManager reads after the form closes.
    /// </summary>
    public class LoginForm : BaseForm
    {
        private readonly ISecurityManager _securityManager;
        private readonly IAppState _appState;

        /// <summary>
        /// Read by the caller after the form closes. It stays Cancelled if the form is closed any
        /// other way, such as with the window's close box.
        /// </summary>
        public AuthenticationRequestResults results { get; } = new AuthenticationRequestResults();

        public LoginForm(ISecurityManager securityManager, IAppState appState)
        {
            _securityManager = securityManager;
            _appState = appState;

            InitializeComponent();
        }

        private void sbLogin_Click(object sender, EventArgs e)
        {
            // Empty boxes are passed as empty strings rather than null.
            AppSession session = _securityManager.BeginSessionWithCredentials(teUserName.Text ?? "", tePassword.Text ?? "", true);
            if (session == null)
            {
                // A refused login keeps the form open with the password cleared for a new try.
                lblMessage.Text = "The user name or password is not correct.";
                tePassword.EditValue = "";
                tePassword.Focus();
                return;
            }

            // The session goes onto the app state before the form closes, so it is already there
            // when the caller reads results.
            _appState.userSession = session;
            results.loginResult = AuthenticationRequestAction.UserAuthenticated;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void sbChangeDatabase_Click(object sender, EventArgs e)
        {
            results.loginResult = AuthenticationRequestAction.RequestedChangeDB;
            // Retry lets the caller tell this apart from a login or a cancel.
            DialogResult = DialogResult.Retry;
            Close();
        }

        private void sbCancel_Click(object sender, EventArgs e)
        {
            results.loginResult = AuthenticationRequestAction.Cancelled;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Enter triggers Login through AcceptButton and Escape triggers Cancel through
        /// CancelButton. Cancel also sets the form's DialogResult by its own property, besides its
        /// click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUserName = new LabelControl();
            this.teUserName = new TextEdit();
            this.lblPassword = new LabelControl();
            this.tePassword = new TextEdit();
            this.lblMessage = new LabelControl();
            this.sbLogin = new SimpleButton();
            this.sbCancel = new SimpleButton();
            this.sbChangeDatabase = new SimpleButton();
            this.SuspendLayout();
            //
            // lblUserName
            //
            this.lblUserName.Location = new Point(20, 24);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(100, 20);
            this.lblUserName.Text = "User Name";
            //
            // teUserName
            //
            this.teUserName.Location = new Point(130, 20);
            this.teUserName.Name = "teUserName";
            this.teUserName.Size = new Size(220, 24);
            this.teUserName.TabIndex = 0;
            //
            // lblPassword
            //
            this.lblPassword.Location = new Point(20, 58);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(100, 20);
            this.lblPassword.Text = "Password";
            //
            // tePassword
            //
            this.tePassword.Location = new Point(130, 54);
            this.tePassword.Name = "tePassword";
            this.tePassword.Properties.PasswordChar = '*';
            this.tePassword.Size = new Size(220, 24);
            this.tePassword.TabIndex = 1;
            //
            // lblMessage
            //
            this.lblMessage.ForeColor = Color.Firebrick;
            this.lblMessage.Location = new Point(20, 90);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(330, 20);
            this.lblMessage.Text = "";
            //
            // sbLogin
            //
            this.sbLogin.Location = new Point(130, 120);
            this.sbLogin.Name = "sbLogin";
            this.sbLogin.Size = new Size(105, 28);
            this.sbLogin.TabIndex = 2;
            this.sbLogin.Text = "Login";
            this.sbLogin.Click += new EventHandler(this.sbLogin_Click);
            //
            // sbCancel
            //
            this.sbCancel.DialogResult = DialogResult.Cancel;
            this.sbCancel.Location = new Point(245, 120);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new Size(105, 28);
            this.sbCancel.TabIndex = 3;
            this.sbCancel.Text = "Cancel";
            this.sbCancel.Click += new EventHandler(this.sbCancel_Click);
            //
            // sbChangeDatabase
            //
            this.sbChangeDatabase.Location = new Point(20, 160);
            this.sbChangeDatabase.Name = "sbChangeDatabase";
            this.sbChangeDatabase.Size = new Size(330, 28);
            this.sbChangeDatabase.TabIndex = 4;
            this.sbChangeDatabase.Text = "Change Database";
            this.sbChangeDatabase.Click += new EventHandler(this.sbChangeDatabase_Click);
            //
            // LoginForm
            //
            this.AcceptButton = this.sbLogin;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new Size(372, 204);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.teUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.tePassword);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.sbLogin);
            this.Controls.Add(this.sbCancel);
            this.Controls.Add(this.sbChangeDatabase);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Charm - Login";
            this.ResumeLayout(false);
        }

        private LabelControl lblUserName;
        private TextEdit teUserName;
        private LabelControl lblPassword;
        private TextEdit tePassword;
        private LabelControl lblMessage;
        private SimpleButton sbLogin;
        private SimpleButton sbCancel;
        private SimpleButton sbChangeDatabase;
    }
}
