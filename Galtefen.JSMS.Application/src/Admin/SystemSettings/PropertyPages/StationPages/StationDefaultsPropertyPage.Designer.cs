namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.StationPages
{
    partial class StationDefaultsPropertyPage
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
            this.txtDefaultReceiptPrinter = new DevExpress.XtraEditors.TextEdit();
            this.lblDefaultReceiptPrinter = new DevExpress.XtraEditors.LabelControl();
            this.txtDefaultChecklistPrinter = new DevExpress.XtraEditors.TextEdit();
            this.lblDefaultChecklistPrinter = new DevExpress.XtraEditors.LabelControl();
            this.txtDefaultLocation = new DevExpress.XtraEditors.TextEdit();
            this.lblDefaultLocation = new DevExpress.XtraEditors.LabelControl();
            this.ckShowLocationPopup = new DevExpress.XtraEditors.CheckEdit();
            this.txtPayWareTerminal = new DevExpress.XtraEditors.TextEdit();
            this.lblPayWareTerminal = new DevExpress.XtraEditors.LabelControl();
            this.txtAutoLoginUser = new DevExpress.XtraEditors.TextEdit();
            this.lblAutoLoginUser = new DevExpress.XtraEditors.LabelControl();
            this.txtAutoLoginPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblAutoLoginPassword = new DevExpress.XtraEditors.LabelControl();
            this.ckDisableAutoLogout = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultReceiptPrinter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultChecklistPrinter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckShowLocationPopup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayWareTerminal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoLoginUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoLoginPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckDisableAutoLogout.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDefaultReceiptPrinter
            // 
            this.lblDefaultReceiptPrinter.Location = new System.Drawing.Point(20, 23);
            this.lblDefaultReceiptPrinter.Name = "lblDefaultReceiptPrinter";
            this.lblDefaultReceiptPrinter.Size = new System.Drawing.Size(190, 13);
            this.lblDefaultReceiptPrinter.TabIndex = 0;
            this.lblDefaultReceiptPrinter.Text = "Default receipt printer";
            // 
            // txtDefaultReceiptPrinter
            // 
            this.txtDefaultReceiptPrinter.Location = new System.Drawing.Point(220, 20);
            this.txtDefaultReceiptPrinter.Name = "txtDefaultReceiptPrinter";
            this.txtDefaultReceiptPrinter.Size = new System.Drawing.Size(300, 20);
            this.txtDefaultReceiptPrinter.TabIndex = 1;
            // 
            // lblDefaultChecklistPrinter
            // 
            this.lblDefaultChecklistPrinter.Location = new System.Drawing.Point(20, 49);
            this.lblDefaultChecklistPrinter.Name = "lblDefaultChecklistPrinter";
            this.lblDefaultChecklistPrinter.Size = new System.Drawing.Size(190, 13);
            this.lblDefaultChecklistPrinter.TabIndex = 2;
            this.lblDefaultChecklistPrinter.Text = "Default checklist printer";
            // 
            // txtDefaultChecklistPrinter
            // 
            this.txtDefaultChecklistPrinter.Location = new System.Drawing.Point(220, 46);
            this.txtDefaultChecklistPrinter.Name = "txtDefaultChecklistPrinter";
            this.txtDefaultChecklistPrinter.Size = new System.Drawing.Size(300, 20);
            this.txtDefaultChecklistPrinter.TabIndex = 3;
            // 
            // lblDefaultLocation
            // 
            this.lblDefaultLocation.Location = new System.Drawing.Point(20, 75);
            this.lblDefaultLocation.Name = "lblDefaultLocation";
            this.lblDefaultLocation.Size = new System.Drawing.Size(190, 13);
            this.lblDefaultLocation.TabIndex = 4;
            this.lblDefaultLocation.Text = "Default location id";
            // 
            // txtDefaultLocation
            // 
            this.txtDefaultLocation.Location = new System.Drawing.Point(220, 72);
            this.txtDefaultLocation.Name = "txtDefaultLocation";
            this.txtDefaultLocation.Size = new System.Drawing.Size(300, 20);
            this.txtDefaultLocation.TabIndex = 5;
            // 
            // ckShowLocationPopup
            // 
            this.ckShowLocationPopup.Location = new System.Drawing.Point(20, 98);
            this.ckShowLocationPopup.Name = "ckShowLocationPopup";
            this.ckShowLocationPopup.Properties.Caption = "Show the location popup on invoices";
            this.ckShowLocationPopup.Size = new System.Drawing.Size(420, 20);
            this.ckShowLocationPopup.TabIndex = 6;
            // 
            // lblPayWareTerminal
            // 
            this.lblPayWareTerminal.Location = new System.Drawing.Point(20, 127);
            this.lblPayWareTerminal.Name = "lblPayWareTerminal";
            this.lblPayWareTerminal.Size = new System.Drawing.Size(190, 13);
            this.lblPayWareTerminal.TabIndex = 7;
            this.lblPayWareTerminal.Text = "Default card terminal";
            // 
            // txtPayWareTerminal
            // 
            this.txtPayWareTerminal.Location = new System.Drawing.Point(220, 124);
            this.txtPayWareTerminal.Name = "txtPayWareTerminal";
            this.txtPayWareTerminal.Size = new System.Drawing.Size(300, 20);
            this.txtPayWareTerminal.TabIndex = 8;
            // 
            // lblAutoLoginUser
            // 
            this.lblAutoLoginUser.Location = new System.Drawing.Point(20, 153);
            this.lblAutoLoginUser.Name = "lblAutoLoginUser";
            this.lblAutoLoginUser.Size = new System.Drawing.Size(190, 13);
            this.lblAutoLoginUser.TabIndex = 9;
            this.lblAutoLoginUser.Text = "Auto login user";
            // 
            // txtAutoLoginUser
            // 
            this.txtAutoLoginUser.Location = new System.Drawing.Point(220, 150);
            this.txtAutoLoginUser.Name = "txtAutoLoginUser";
            this.txtAutoLoginUser.Size = new System.Drawing.Size(300, 20);
            this.txtAutoLoginUser.TabIndex = 10;
            // 
            // lblAutoLoginPassword
            // 
            this.lblAutoLoginPassword.Location = new System.Drawing.Point(20, 179);
            this.lblAutoLoginPassword.Name = "lblAutoLoginPassword";
            this.lblAutoLoginPassword.Size = new System.Drawing.Size(190, 13);
            this.lblAutoLoginPassword.TabIndex = 11;
            this.lblAutoLoginPassword.Text = "Auto login password";
            // 
            // txtAutoLoginPassword
            // 
            this.txtAutoLoginPassword.Location = new System.Drawing.Point(220, 176);
            this.txtAutoLoginPassword.Name = "txtAutoLoginPassword";
            this.txtAutoLoginPassword.Properties.PasswordChar = '*';
            this.txtAutoLoginPassword.Size = new System.Drawing.Size(300, 20);
            this.txtAutoLoginPassword.TabIndex = 12;
            // 
            // ckDisableAutoLogout
            // 
            this.ckDisableAutoLogout.Location = new System.Drawing.Point(20, 202);
            this.ckDisableAutoLogout.Name = "ckDisableAutoLogout";
            this.ckDisableAutoLogout.Properties.Caption = "Disable auto logout";
            this.ckDisableAutoLogout.Size = new System.Drawing.Size(420, 20);
            this.ckDisableAutoLogout.TabIndex = 13;
            // 
            // StationDefaultsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lblDefaultReceiptPrinter);
            this.Controls.Add(this.txtDefaultReceiptPrinter);
            this.Controls.Add(this.lblDefaultChecklistPrinter);
            this.Controls.Add(this.txtDefaultChecklistPrinter);
            this.Controls.Add(this.lblDefaultLocation);
            this.Controls.Add(this.txtDefaultLocation);
            this.Controls.Add(this.ckShowLocationPopup);
            this.Controls.Add(this.lblPayWareTerminal);
            this.Controls.Add(this.txtPayWareTerminal);
            this.Controls.Add(this.lblAutoLoginUser);
            this.Controls.Add(this.txtAutoLoginUser);
            this.Controls.Add(this.lblAutoLoginPassword);
            this.Controls.Add(this.txtAutoLoginPassword);
            this.Controls.Add(this.ckDisableAutoLogout);
            this.Name = "StationDefaultsPropertyPage";
            this.Size = new System.Drawing.Size(560, 248);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultReceiptPrinter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultChecklistPrinter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckShowLocationPopup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayWareTerminal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoLoginUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoLoginPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckDisableAutoLogout.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtDefaultReceiptPrinter;
        private DevExpress.XtraEditors.LabelControl lblDefaultReceiptPrinter;
        private DevExpress.XtraEditors.TextEdit txtDefaultChecklistPrinter;
        private DevExpress.XtraEditors.LabelControl lblDefaultChecklistPrinter;
        private DevExpress.XtraEditors.TextEdit txtDefaultLocation;
        private DevExpress.XtraEditors.LabelControl lblDefaultLocation;
        private DevExpress.XtraEditors.CheckEdit ckShowLocationPopup;
        private DevExpress.XtraEditors.TextEdit txtPayWareTerminal;
        private DevExpress.XtraEditors.LabelControl lblPayWareTerminal;
        private DevExpress.XtraEditors.TextEdit txtAutoLoginUser;
        private DevExpress.XtraEditors.LabelControl lblAutoLoginUser;
        private DevExpress.XtraEditors.TextEdit txtAutoLoginPassword;
        private DevExpress.XtraEditors.LabelControl lblAutoLoginPassword;
        private DevExpress.XtraEditors.CheckEdit ckDisableAutoLogout;
    }
}
