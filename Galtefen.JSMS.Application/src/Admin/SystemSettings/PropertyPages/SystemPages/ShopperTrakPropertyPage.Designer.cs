namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    partial class ShopperTrakPropertyPage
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
            this.spTypeInterface = new DevExpress.XtraEditors.SpinEdit();
            this.lblTypeInterface = new DevExpress.XtraEditors.LabelControl();
            this.txtStoreId = new DevExpress.XtraEditors.TextEdit();
            this.lblStoreId = new DevExpress.XtraEditors.LabelControl();
            this.txtLocalAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblLocalAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtSFTPServerAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblSFTPServerAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtSFTPServerUser = new DevExpress.XtraEditors.TextEdit();
            this.lblSFTPServerUser = new DevExpress.XtraEditors.LabelControl();
            this.txtSFTPServerPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblSFTPServerPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtAPIUrl = new DevExpress.XtraEditors.TextEdit();
            this.lblAPIUrl = new DevExpress.XtraEditors.LabelControl();
            this.txtAPIUser = new DevExpress.XtraEditors.TextEdit();
            this.lblAPIUser = new DevExpress.XtraEditors.LabelControl();
            this.txtAPIPass = new DevExpress.XtraEditors.TextEdit();
            this.lblAPIPass = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spTypeInterface.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoreId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocalAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSFTPServerAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSFTPServerUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSFTPServerPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAPIUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAPIUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAPIPass.Properties)).BeginInit();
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
            // lblTypeInterface
            // 
            this.lblTypeInterface.Location = new System.Drawing.Point(20, 49);
            this.lblTypeInterface.Name = "lblTypeInterface";
            this.lblTypeInterface.Size = new System.Drawing.Size(190, 13);
            this.lblTypeInterface.TabIndex = 1;
            this.lblTypeInterface.Text = "Interface type";
            // 
            // spTypeInterface
            // 
            this.spTypeInterface.Location = new System.Drawing.Point(220, 46);
            this.spTypeInterface.Name = "spTypeInterface";
            this.spTypeInterface.Properties.IsFloatValue = false;
            this.spTypeInterface.Size = new System.Drawing.Size(300, 20);
            this.spTypeInterface.TabIndex = 2;
            // 
            // lblStoreId
            // 
            this.lblStoreId.Location = new System.Drawing.Point(20, 75);
            this.lblStoreId.Name = "lblStoreId";
            this.lblStoreId.Size = new System.Drawing.Size(190, 13);
            this.lblStoreId.TabIndex = 3;
            this.lblStoreId.Text = "Store id";
            // 
            // txtStoreId
            // 
            this.txtStoreId.Location = new System.Drawing.Point(220, 72);
            this.txtStoreId.Name = "txtStoreId";
            this.txtStoreId.Size = new System.Drawing.Size(300, 20);
            this.txtStoreId.TabIndex = 4;
            // 
            // lblLocalAddress
            // 
            this.lblLocalAddress.Location = new System.Drawing.Point(20, 101);
            this.lblLocalAddress.Name = "lblLocalAddress";
            this.lblLocalAddress.Size = new System.Drawing.Size(190, 13);
            this.lblLocalAddress.TabIndex = 5;
            this.lblLocalAddress.Text = "Local address";
            // 
            // txtLocalAddress
            // 
            this.txtLocalAddress.Location = new System.Drawing.Point(220, 98);
            this.txtLocalAddress.Name = "txtLocalAddress";
            this.txtLocalAddress.Size = new System.Drawing.Size(300, 20);
            this.txtLocalAddress.TabIndex = 6;
            // 
            // lblSFTPServerAddress
            // 
            this.lblSFTPServerAddress.Location = new System.Drawing.Point(20, 127);
            this.lblSFTPServerAddress.Name = "lblSFTPServerAddress";
            this.lblSFTPServerAddress.Size = new System.Drawing.Size(190, 13);
            this.lblSFTPServerAddress.TabIndex = 7;
            this.lblSFTPServerAddress.Text = "SFTP server";
            // 
            // txtSFTPServerAddress
            // 
            this.txtSFTPServerAddress.Location = new System.Drawing.Point(220, 124);
            this.txtSFTPServerAddress.Name = "txtSFTPServerAddress";
            this.txtSFTPServerAddress.Size = new System.Drawing.Size(300, 20);
            this.txtSFTPServerAddress.TabIndex = 8;
            // 
            // lblSFTPServerUser
            // 
            this.lblSFTPServerUser.Location = new System.Drawing.Point(20, 153);
            this.lblSFTPServerUser.Name = "lblSFTPServerUser";
            this.lblSFTPServerUser.Size = new System.Drawing.Size(190, 13);
            this.lblSFTPServerUser.TabIndex = 9;
            this.lblSFTPServerUser.Text = "SFTP user";
            // 
            // txtSFTPServerUser
            // 
            this.txtSFTPServerUser.Location = new System.Drawing.Point(220, 150);
            this.txtSFTPServerUser.Name = "txtSFTPServerUser";
            this.txtSFTPServerUser.Size = new System.Drawing.Size(300, 20);
            this.txtSFTPServerUser.TabIndex = 10;
            // 
            // lblSFTPServerPassword
            // 
            this.lblSFTPServerPassword.Location = new System.Drawing.Point(20, 179);
            this.lblSFTPServerPassword.Name = "lblSFTPServerPassword";
            this.lblSFTPServerPassword.Size = new System.Drawing.Size(190, 13);
            this.lblSFTPServerPassword.TabIndex = 11;
            this.lblSFTPServerPassword.Text = "SFTP password";
            // 
            // txtSFTPServerPassword
            // 
            this.txtSFTPServerPassword.Location = new System.Drawing.Point(220, 176);
            this.txtSFTPServerPassword.Name = "txtSFTPServerPassword";
            this.txtSFTPServerPassword.Properties.PasswordChar = '*';
            this.txtSFTPServerPassword.Size = new System.Drawing.Size(300, 20);
            this.txtSFTPServerPassword.TabIndex = 12;
            // 
            // lblAPIUrl
            // 
            this.lblAPIUrl.Location = new System.Drawing.Point(20, 205);
            this.lblAPIUrl.Name = "lblAPIUrl";
            this.lblAPIUrl.Size = new System.Drawing.Size(190, 13);
            this.lblAPIUrl.TabIndex = 13;
            this.lblAPIUrl.Text = "API url";
            // 
            // txtAPIUrl
            // 
            this.txtAPIUrl.Location = new System.Drawing.Point(220, 202);
            this.txtAPIUrl.Name = "txtAPIUrl";
            this.txtAPIUrl.Size = new System.Drawing.Size(300, 20);
            this.txtAPIUrl.TabIndex = 14;
            // 
            // lblAPIUser
            // 
            this.lblAPIUser.Location = new System.Drawing.Point(20, 231);
            this.lblAPIUser.Name = "lblAPIUser";
            this.lblAPIUser.Size = new System.Drawing.Size(190, 13);
            this.lblAPIUser.TabIndex = 15;
            this.lblAPIUser.Text = "API user";
            // 
            // txtAPIUser
            // 
            this.txtAPIUser.Location = new System.Drawing.Point(220, 228);
            this.txtAPIUser.Name = "txtAPIUser";
            this.txtAPIUser.Size = new System.Drawing.Size(300, 20);
            this.txtAPIUser.TabIndex = 16;
            // 
            // lblAPIPass
            // 
            this.lblAPIPass.Location = new System.Drawing.Point(20, 257);
            this.lblAPIPass.Name = "lblAPIPass";
            this.lblAPIPass.Size = new System.Drawing.Size(190, 13);
            this.lblAPIPass.TabIndex = 17;
            this.lblAPIPass.Text = "API password";
            // 
            // txtAPIPass
            // 
            this.txtAPIPass.Location = new System.Drawing.Point(220, 254);
            this.txtAPIPass.Name = "txtAPIPass";
            this.txtAPIPass.Properties.PasswordChar = '*';
            this.txtAPIPass.Size = new System.Drawing.Size(300, 20);
            this.txtAPIPass.TabIndex = 18;
            // 
            // ShopperTrakPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ckEnabled);
            this.Controls.Add(this.lblTypeInterface);
            this.Controls.Add(this.spTypeInterface);
            this.Controls.Add(this.lblStoreId);
            this.Controls.Add(this.txtStoreId);
            this.Controls.Add(this.lblLocalAddress);
            this.Controls.Add(this.txtLocalAddress);
            this.Controls.Add(this.lblSFTPServerAddress);
            this.Controls.Add(this.txtSFTPServerAddress);
            this.Controls.Add(this.lblSFTPServerUser);
            this.Controls.Add(this.txtSFTPServerUser);
            this.Controls.Add(this.lblSFTPServerPassword);
            this.Controls.Add(this.txtSFTPServerPassword);
            this.Controls.Add(this.lblAPIUrl);
            this.Controls.Add(this.txtAPIUrl);
            this.Controls.Add(this.lblAPIUser);
            this.Controls.Add(this.txtAPIUser);
            this.Controls.Add(this.lblAPIPass);
            this.Controls.Add(this.txtAPIPass);
            this.Name = "ShopperTrakPropertyPage";
            this.Size = new System.Drawing.Size(560, 300);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spTypeInterface.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoreId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocalAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSFTPServerAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSFTPServerUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSFTPServerPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAPIUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAPIUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAPIPass.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckEnabled;
        private DevExpress.XtraEditors.SpinEdit spTypeInterface;
        private DevExpress.XtraEditors.LabelControl lblTypeInterface;
        private DevExpress.XtraEditors.TextEdit txtStoreId;
        private DevExpress.XtraEditors.LabelControl lblStoreId;
        private DevExpress.XtraEditors.TextEdit txtLocalAddress;
        private DevExpress.XtraEditors.LabelControl lblLocalAddress;
        private DevExpress.XtraEditors.TextEdit txtSFTPServerAddress;
        private DevExpress.XtraEditors.LabelControl lblSFTPServerAddress;
        private DevExpress.XtraEditors.TextEdit txtSFTPServerUser;
        private DevExpress.XtraEditors.LabelControl lblSFTPServerUser;
        private DevExpress.XtraEditors.TextEdit txtSFTPServerPassword;
        private DevExpress.XtraEditors.LabelControl lblSFTPServerPassword;
        private DevExpress.XtraEditors.TextEdit txtAPIUrl;
        private DevExpress.XtraEditors.LabelControl lblAPIUrl;
        private DevExpress.XtraEditors.TextEdit txtAPIUser;
        private DevExpress.XtraEditors.LabelControl lblAPIUser;
        private DevExpress.XtraEditors.TextEdit txtAPIPass;
        private DevExpress.XtraEditors.LabelControl lblAPIPass;
    }
}
