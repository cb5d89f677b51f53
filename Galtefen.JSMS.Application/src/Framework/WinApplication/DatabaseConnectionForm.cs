/*
 * Loads the connection section of the configuration service into the editors and builds a separate
 * CharmConnectionConfig from them for testing. On Save it copies the entered values into the live
 * configuration and saves it. ckServer maps to the JSMS server type when checked and to
 * MsSqlServer when unchecked. UpdateServerMode relabels the host field and disables the database
 * name, user and password editors in server mode. The form closes with OK only after saving
 * succeeded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.Charm.Configuration;
using Galtefen.Charm.Configuration.Config;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Application.Framework.WinApplication
{
    /// <summary>
    /// Edits the database connection of charm.config: either a database server (host, database,
    /// user and password) or, with ckServer checked, a Charm server that hands out the connection.
    /// Test tries the entered values through DatalayerManager.TestConnection; Save writes them to
    /// charm.config and closes with OK so the application tries the connection again; Cancel
    /// closes with Cancel, which ends the application.
    /// </summary>
    public class DatabaseConnectionForm : BaseForm
    {
        private readonly ICharmConfigurationService _configService;
        /// <summary>
        /// Used only by Test.
        /// </summary>
        private readonly DatalayerManager _datalayerManager;

        public DatabaseConnectionForm(ICharmConfigurationService configService, DatalayerManager datalayerManager)
        {
            _configService = configService;
            _datalayerManager = datalayerManager;

            InitializeComponent();

            var connection = _configService.Config.Connection;
            // Any server type other than JSMS shows as unchecked, and a later Save stores it as
            // MsSqlServer.
            ckServer.Checked = connection.DatabaseServerType == CharmConnectionConfig.DatabaseServerTypes.JSMS;
            // Null settings show as empty text.
            teHostName.Text = connection.DatabaseLocation ?? "";
            teDatabaseName.Text = connection.DatabaseName ?? "";
            teUser.Text = connection.DatabaseUser ?? "";
            tePassword.Text = connection.DatabasePassword ?? "";
            // Setting Checked to its current value raises no CheckedChanged, so the mode is
            // applied explicitly after loading.
            UpdateServerMode();
        }

        /// <summary>
        /// The connection as entered on the form.
        /// </summary>
        private CharmConnectionConfig EnteredConnection()
        {
            // A fresh object, so testing never alters the live configuration. Pooling is copied
            // because the form does not edit it. Disabled editors still contribute their text.
            return new CharmConnectionConfig
            {
                DatabaseServerType = ckServer.Checked ? CharmConnectionConfig.DatabaseServerTypes.JSMS : CharmConnectionConfig.DatabaseServerTypes.MsSqlServer,
                DatabaseLocation = teHostName.Text,
                DatabaseName = teDatabaseName.Text,
                DatabaseUser = teUser.Text,
                DatabasePassword = tePassword.Text,
                Pooling = _configService.Config.Connection.Pooling
            };
        }

        private void UpdateServerMode()
        {
            // A Charm server hands out the database itself, so only its host name is asked for.
            lblHostName.Text = ckServer.Checked
                ? Resources.DatabaseConnectionForm_ckServer_CheckedChanged_Charm_Server_Host_Name
                : Resources.DatabaseConnectionForm_ckServer_CheckedChanged_Database_Server_Host_Name;
            // Disabling keeps the values, and Save still writes them.
            teDatabaseName.Enabled = !ckServer.Checked;
            teUser.Enabled = !ckServer.Checked;
            tePassword.Enabled = !ckServer.Checked;
        }

        private void ckServer_CheckedChanged(object sender, EventArgs e)
        {
            UpdateServerMode();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            DataLayerSettingsTestResults result;
            Cursor = Cursors.WaitCursor;
            try
            {
                // The finally block restores the cursor even if TestConnection throws, and the
                // exception then propagates.
                result = _datalayerManager.TestConnection(EnteredConnection());
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // On failure the message is shown with the last step that succeeded in parentheses.
            if (result.Errored)
                XtraMessageBox.Show(this, result.ErrorMessage + Environment.NewLine + "(" + result.LastSuccessfullStep + ")", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                XtraMessageBox.Show(this, Resources.DatabaseConnectionForm_simpleButton1_Click_The_connection_succeeded_, Text);
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the values field by field into the existing configuration object instead
                // of replacing it, so Pooling and any other settings stay as they were.
                var entered = EnteredConnection();
                var connection = _configService.Config.Connection;
                connection.DatabaseServerType = entered.DatabaseServerType;
                connection.DatabaseLocation = entered.DatabaseLocation;
                connection.DatabaseName = entered.DatabaseName;
                connection.DatabaseUser = entered.DatabaseUser;
                connection.DatabasePassword = entered.DatabasePassword;
                _configService.Save();
            }
            catch (Exception ex)
            {
                // The form stays open with its DialogResult unchanged, so the user can correct the
                // values or cancel.
                XtraMessageBox.Show(this, Resources.DatabaseConnectionForm_simpleButton2_Click_Error_Saving_Settings + Environment.NewLine + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reached only after Save() returned without throwing.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.ckServer = new CheckEdit();
            this.lblHostName = new LabelControl();
            this.teHostName = new TextEdit();
            this.lblDatabaseName = new LabelControl();
            this.teDatabaseName = new TextEdit();
            this.lblUser = new LabelControl();
            this.teUser = new TextEdit();
            this.lblPassword = new LabelControl();
            this.tePassword = new TextEdit();
            this.simpleButton1 = new SimpleButton();
            this.simpleButton2 = new SimpleButton();
            this.sbCancel = new SimpleButton();
            this.SuspendLayout();
            //
            // ckServer
            //
            this.ckServer.Location = new Point(20, 16);
            this.ckServer.Name = "ckServer";
            this.ckServer.Properties.Caption = "Connect through a Charm server";
            this.ckServer.Size = new Size(400, 24);
            this.ckServer.TabIndex = 0;
            this.ckServer.CheckedChanged += new EventHandler(this.ckServer_CheckedChanged);
            //
            // lblHostName
            //
            this.lblHostName.Location = new Point(20, 54);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Size = new Size(170, 20);
            this.lblHostName.Text = "Database Server Host Name";
            //
            // teHostName
            //
            this.teHostName.Location = new Point(200, 50);
            this.teHostName.Name = "teHostName";
            this.teHostName.Size = new Size(220, 24);
            this.teHostName.TabIndex = 1;
            //
            // lblDatabaseName
            //
            this.lblDatabaseName.Location = new Point(20, 88);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new Size(170, 20);
            this.lblDatabaseName.Text = "Database Name";
            //
            // teDatabaseName
            //
            this.teDatabaseName.Location = new Point(200, 84);
            this.teDatabaseName.Name = "teDatabaseName";
            this.teDatabaseName.Size = new Size(220, 24);
            this.teDatabaseName.TabIndex = 2;
            //
            // lblUser
            //
            this.lblUser.Location = new Point(20, 122);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new Size(170, 20);
            this.lblUser.Text = "User";
            //
            // teUser
            //
            this.teUser.Location = new Point(200, 118);
            this.teUser.Name = "teUser";
            this.teUser.Size = new Size(220, 24);
            this.teUser.TabIndex = 3;
            //
            // lblPassword
            //
            this.lblPassword.Location = new Point(20, 156);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(170, 20);
            this.lblPassword.Text = "Password";
            //
            // tePassword
            //
            this.tePassword.Location = new Point(200, 152);
            this.tePassword.Name = "tePassword";
            this.tePassword.Properties.PasswordChar = '*';
            this.tePassword.Size = new Size(220, 24);
            this.tePassword.TabIndex = 4;
            //
            // simpleButton1
            //
            this.simpleButton1.Location = new Point(20, 196);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(125, 28);
            this.simpleButton1.TabIndex = 5;
            this.simpleButton1.Text = "Test";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            //
            // simpleButton2
            //
            this.simpleButton2.Location = new Point(160, 196);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(125, 28);
            this.simpleButton2.TabIndex = 6;
            this.simpleButton2.Text = "Save";
            this.simpleButton2.Click += new EventHandler(this.simpleButton2_Click);
            //
            // sbCancel
            //
            this.sbCancel.DialogResult = DialogResult.Cancel;
            this.sbCancel.Location = new Point(300, 196);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new Size(120, 28);
            this.sbCancel.TabIndex = 7;
            this.sbCancel.Text = "Cancel";
            //
            // DatabaseConnectionForm
            //
            this.CancelButton = this.sbCancel;
            this.ClientSize = new Size(444, 240);
            this.Controls.Add(this.ckServer);
            this.Controls.Add(this.lblHostName);
            this.Controls.Add(this.teHostName);
            this.Controls.Add(this.lblDatabaseName);
            this.Controls.Add(this.teDatabaseName);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.teUser);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.tePassword);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.sbCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseConnectionForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Charm - Database Connection";
            this.ResumeLayout(false);
        }

        private CheckEdit ckServer;
        private LabelControl lblHostName;
        private TextEdit teHostName;
        private LabelControl lblDatabaseName;
        private TextEdit teDatabaseName;
        private LabelControl lblUser;
        private TextEdit teUser;
        private LabelControl lblPassword;
        private TextEdit tePassword;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private SimpleButton sbCancel;
    }
}
