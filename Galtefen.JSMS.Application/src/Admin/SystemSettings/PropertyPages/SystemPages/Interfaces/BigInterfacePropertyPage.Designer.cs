namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Interfaces
{
    partial class BigInterfacePropertyPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ckEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.tsTimeOfDayToRunTimeSpan = new DevExpress.XtraEditors.TimeSpanEdit();
            this.lblTimeOfDayToRunTimeSpan = new DevExpress.XtraEditors.LabelControl();
            this.spRunFrequencyDays = new DevExpress.XtraEditors.SpinEdit();
            this.lblRunFrequencyDays = new DevExpress.XtraEditors.LabelControl();
            this.txtSftpSite = new DevExpress.XtraEditors.TextEdit();
            this.lblSftpSite = new DevExpress.XtraEditors.LabelControl();
            this.txtSftpFolder = new DevExpress.XtraEditors.TextEdit();
            this.lblSftpFolder = new DevExpress.XtraEditors.LabelControl();
            this.txtSftpUser = new DevExpress.XtraEditors.TextEdit();
            this.lblSftpUser = new DevExpress.XtraEditors.LabelControl();
            this.txtSftpPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblSftpPassword = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsTimeOfDayToRunTimeSpan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spRunFrequencyDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSftpSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSftpFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSftpUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSftpPassword.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckEnabled
            // 
            this.ckEnabled.Location = new System.Drawing.Point(20, 20);
            this.ckEnabled.Name = "ckEnabled";
            this.ckEnabled.Properties.Caption = "Enabled";
            this.ckEnabled.Size = new System.Drawing.Size(420, 20);
            this.ckEnabled.TabIndex = 0;
            // 
            // lblTimeOfDayToRunTimeSpan
            // 
            this.lblTimeOfDayToRunTimeSpan.Location = new System.Drawing.Point(20, 49);
            this.lblTimeOfDayToRunTimeSpan.Name = "lblTimeOfDayToRunTimeSpan";
            this.lblTimeOfDayToRunTimeSpan.Size = new System.Drawing.Size(190, 13);
            this.lblTimeOfDayToRunTimeSpan.TabIndex = 1;
            this.lblTimeOfDayToRunTimeSpan.Text = "Time of day to run";
            // 
            // tsTimeOfDayToRunTimeSpan
            // 
            this.tsTimeOfDayToRunTimeSpan.Location = new System.Drawing.Point(220, 46);
            this.tsTimeOfDayToRunTimeSpan.Name = "tsTimeOfDayToRunTimeSpan";
            this.tsTimeOfDayToRunTimeSpan.Size = new System.Drawing.Size(300, 20);
            this.tsTimeOfDayToRunTimeSpan.TabIndex = 2;
            // 
            // lblRunFrequencyDays
            // 
            this.lblRunFrequencyDays.Location = new System.Drawing.Point(20, 75);
            this.lblRunFrequencyDays.Name = "lblRunFrequencyDays";
            this.lblRunFrequencyDays.Size = new System.Drawing.Size(190, 13);
            this.lblRunFrequencyDays.TabIndex = 3;
            this.lblRunFrequencyDays.Text = "Run every (days)";
            // 
            // spRunFrequencyDays
            // 
            this.spRunFrequencyDays.Location = new System.Drawing.Point(220, 72);
            this.spRunFrequencyDays.Name = "spRunFrequencyDays";
            this.spRunFrequencyDays.Properties.IsFloatValue = false;
            this.spRunFrequencyDays.Size = new System.Drawing.Size(300, 20);
            this.spRunFrequencyDays.TabIndex = 4;
            // 
            // lblSftpSite
            // 
            this.lblSftpSite.Location = new System.Drawing.Point(20, 101);
            this.lblSftpSite.Name = "lblSftpSite";
            this.lblSftpSite.Size = new System.Drawing.Size(190, 13);
            this.lblSftpSite.TabIndex = 5;
            this.lblSftpSite.Text = "SFTP site";
            // 
            // txtSftpSite
            // 
            this.txtSftpSite.Location = new System.Drawing.Point(220, 98);
            this.txtSftpSite.Name = "txtSftpSite";
            this.txtSftpSite.Size = new System.Drawing.Size(300, 20);
            this.txtSftpSite.TabIndex = 6;
            // 
            // lblSftpFolder
            // 
            this.lblSftpFolder.Location = new System.Drawing.Point(20, 127);
            this.lblSftpFolder.Name = "lblSftpFolder";
            this.lblSftpFolder.Size = new System.Drawing.Size(190, 13);
            this.lblSftpFolder.TabIndex = 7;
            this.lblSftpFolder.Text = "SFTP folder";
            // 
            // txtSftpFolder
            // 
            this.txtSftpFolder.Location = new System.Drawing.Point(220, 124);
            this.txtSftpFolder.Name = "txtSftpFolder";
            this.txtSftpFolder.Size = new System.Drawing.Size(300, 20);
            this.txtSftpFolder.TabIndex = 8;
            // 
            // lblSftpUser
            // 
            this.lblSftpUser.Location = new System.Drawing.Point(20, 153);
            this.lblSftpUser.Name = "lblSftpUser";
            this.lblSftpUser.Size = new System.Drawing.Size(190, 13);
            this.lblSftpUser.TabIndex = 9;
            this.lblSftpUser.Text = "SFTP user";
            // 
            // txtSftpUser
            // 
            this.txtSftpUser.Location = new System.Drawing.Point(220, 150);
            this.txtSftpUser.Name = "txtSftpUser";
            this.txtSftpUser.Size = new System.Drawing.Size(300, 20);
            this.txtSftpUser.TabIndex = 10;
            // 
            // lblSftpPassword
            // 
            this.lblSftpPassword.Location = new System.Drawing.Point(20, 179);
            this.lblSftpPassword.Name = "lblSftpPassword";
            this.lblSftpPassword.Size = new System.Drawing.Size(190, 13);
            this.lblSftpPassword.TabIndex = 11;
            this.lblSftpPassword.Text = "SFTP password";
            // 
            // txtSftpPassword
            // 
            this.txtSftpPassword.Location = new System.Drawing.Point(220, 176);
            this.txtSftpPassword.Name = "txtSftpPassword";
            this.txtSftpPassword.Properties.PasswordChar = '*';
            this.txtSftpPassword.Size = new System.Drawing.Size(300, 20);
            this.txtSftpPassword.TabIndex = 12;
            // 
            // BigInterfacePropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ckEnabled);
            this.Controls.Add(this.lblTimeOfDayToRunTimeSpan);
            this.Controls.Add(this.tsTimeOfDayToRunTimeSpan);
            this.Controls.Add(this.lblRunFrequencyDays);
            this.Controls.Add(this.spRunFrequencyDays);
            this.Controls.Add(this.lblSftpSite);
            this.Controls.Add(this.txtSftpSite);
            this.Controls.Add(this.lblSftpFolder);
            this.Controls.Add(this.txtSftpFolder);
            this.Controls.Add(this.lblSftpUser);
            this.Controls.Add(this.txtSftpUser);
            this.Controls.Add(this.lblSftpPassword);
            this.Controls.Add(this.txtSftpPassword);
            this.Name = "BigInterfacePropertyPage";
            this.Size = new System.Drawing.Size(560, 222);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsTimeOfDayToRunTimeSpan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spRunFrequencyDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSftpSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSftpFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSftpUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSftpPassword.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckEnabled;
        private DevExpress.XtraEditors.TimeSpanEdit tsTimeOfDayToRunTimeSpan;
        private DevExpress.XtraEditors.LabelControl lblTimeOfDayToRunTimeSpan;
        private DevExpress.XtraEditors.SpinEdit spRunFrequencyDays;
        private DevExpress.XtraEditors.LabelControl lblRunFrequencyDays;
        private DevExpress.XtraEditors.TextEdit txtSftpSite;
        private DevExpress.XtraEditors.LabelControl lblSftpSite;
        private DevExpress.XtraEditors.TextEdit txtSftpFolder;
        private DevExpress.XtraEditors.LabelControl lblSftpFolder;
        private DevExpress.XtraEditors.TextEdit txtSftpUser;
        private DevExpress.XtraEditors.LabelControl lblSftpUser;
        private DevExpress.XtraEditors.TextEdit txtSftpPassword;
        private DevExpress.XtraEditors.LabelControl lblSftpPassword;
    }
}
