namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    partial class CrFacelInterfaceSettingsPropertyPage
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
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtAppCodigo = new DevExpress.XtraEditors.TextEdit();
            this.lblAppCodigo = new DevExpress.XtraEditors.LabelControl();
            this.txtCiaId = new DevExpress.XtraEditors.TextEdit();
            this.lblCiaId = new DevExpress.XtraEditors.LabelControl();
            this.txtCiaIdentifiacion = new DevExpress.XtraEditors.TextEdit();
            this.lblCiaIdentifiacion = new DevExpress.XtraEditors.LabelControl();
            this.txtSurcusalId = new DevExpress.XtraEditors.TextEdit();
            this.lblSurcusalId = new DevExpress.XtraEditors.LabelControl();
            this.txtTerminalId = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminalId = new DevExpress.XtraEditors.LabelControl();
            this.txtSerieId = new DevExpress.XtraEditors.TextEdit();
            this.lblSerieId = new DevExpress.XtraEditors.LabelControl();
            this.txtSendInvoiceUrl = new DevExpress.XtraEditors.TextEdit();
            this.lblSendInvoiceUrl = new DevExpress.XtraEditors.LabelControl();
            this.txtTokenUrl = new DevExpress.XtraEditors.TextEdit();
            this.lblTokenUrl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppCodigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCiaId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCiaIdentifiacion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSurcusalId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendInvoiceUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTokenUrl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(20, 23);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(190, 13);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "Usuario";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(220, 20);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(300, 20);
            this.txtUserName.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(20, 49);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(190, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Contrasena";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(220, 46);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(300, 20);
            this.txtPassword.TabIndex = 3;
            // 
            // lblAppCodigo
            // 
            this.lblAppCodigo.Location = new System.Drawing.Point(20, 75);
            this.lblAppCodigo.Name = "lblAppCodigo";
            this.lblAppCodigo.Size = new System.Drawing.Size(190, 13);
            this.lblAppCodigo.TabIndex = 4;
            this.lblAppCodigo.Text = "Codigo de aplicacion";
            // 
            // txtAppCodigo
            // 
            this.txtAppCodigo.Location = new System.Drawing.Point(220, 72);
            this.txtAppCodigo.Name = "txtAppCodigo";
            this.txtAppCodigo.Size = new System.Drawing.Size(300, 20);
            this.txtAppCodigo.TabIndex = 5;
            // 
            // lblCiaId
            // 
            this.lblCiaId.Location = new System.Drawing.Point(20, 101);
            this.lblCiaId.Name = "lblCiaId";
            this.lblCiaId.Size = new System.Drawing.Size(190, 13);
            this.lblCiaId.TabIndex = 6;
            this.lblCiaId.Text = "Compania id";
            // 
            // txtCiaId
            // 
            this.txtCiaId.Location = new System.Drawing.Point(220, 98);
            this.txtCiaId.Name = "txtCiaId";
            this.txtCiaId.Size = new System.Drawing.Size(300, 20);
            this.txtCiaId.TabIndex = 7;
            // 
            // lblCiaIdentifiacion
            // 
            this.lblCiaIdentifiacion.Location = new System.Drawing.Point(20, 127);
            this.lblCiaIdentifiacion.Name = "lblCiaIdentifiacion";
            this.lblCiaIdentifiacion.Size = new System.Drawing.Size(190, 13);
            this.lblCiaIdentifiacion.TabIndex = 8;
            this.lblCiaIdentifiacion.Text = "Identificacion compania";
            // 
            // txtCiaIdentifiacion
            // 
            this.txtCiaIdentifiacion.Location = new System.Drawing.Point(220, 124);
            this.txtCiaIdentifiacion.Name = "txtCiaIdentifiacion";
            this.txtCiaIdentifiacion.Size = new System.Drawing.Size(300, 20);
            this.txtCiaIdentifiacion.TabIndex = 9;
            // 
            // lblSurcusalId
            // 
            this.lblSurcusalId.Location = new System.Drawing.Point(20, 153);
            this.lblSurcusalId.Name = "lblSurcusalId";
            this.lblSurcusalId.Size = new System.Drawing.Size(190, 13);
            this.lblSurcusalId.TabIndex = 10;
            this.lblSurcusalId.Text = "Sucursal id";
            // 
            // txtSurcusalId
            // 
            this.txtSurcusalId.Location = new System.Drawing.Point(220, 150);
            this.txtSurcusalId.Name = "txtSurcusalId";
            this.txtSurcusalId.Size = new System.Drawing.Size(300, 20);
            this.txtSurcusalId.TabIndex = 11;
            // 
            // lblTerminalId
            // 
            this.lblTerminalId.Location = new System.Drawing.Point(20, 179);
            this.lblTerminalId.Name = "lblTerminalId";
            this.lblTerminalId.Size = new System.Drawing.Size(190, 13);
            this.lblTerminalId.TabIndex = 12;
            this.lblTerminalId.Text = "Terminal id";
            // 
            // txtTerminalId
            // 
            this.txtTerminalId.Location = new System.Drawing.Point(220, 176);
            this.txtTerminalId.Name = "txtTerminalId";
            this.txtTerminalId.Size = new System.Drawing.Size(300, 20);
            this.txtTerminalId.TabIndex = 13;
            // 
            // lblSerieId
            // 
            this.lblSerieId.Location = new System.Drawing.Point(20, 205);
            this.lblSerieId.Name = "lblSerieId";
            this.lblSerieId.Size = new System.Drawing.Size(190, 13);
            this.lblSerieId.TabIndex = 14;
            this.lblSerieId.Text = "Serie id";
            // 
            // txtSerieId
            // 
            this.txtSerieId.Location = new System.Drawing.Point(220, 202);
            this.txtSerieId.Name = "txtSerieId";
            this.txtSerieId.Size = new System.Drawing.Size(300, 20);
            this.txtSerieId.TabIndex = 15;
            // 
            // lblSendInvoiceUrl
            // 
            this.lblSendInvoiceUrl.Location = new System.Drawing.Point(20, 231);
            this.lblSendInvoiceUrl.Name = "lblSendInvoiceUrl";
            this.lblSendInvoiceUrl.Size = new System.Drawing.Size(190, 13);
            this.lblSendInvoiceUrl.TabIndex = 16;
            this.lblSendInvoiceUrl.Text = "URL envio de facturas";
            // 
            // txtSendInvoiceUrl
            // 
            this.txtSendInvoiceUrl.Location = new System.Drawing.Point(220, 228);
            this.txtSendInvoiceUrl.Name = "txtSendInvoiceUrl";
            this.txtSendInvoiceUrl.Size = new System.Drawing.Size(300, 20);
            this.txtSendInvoiceUrl.TabIndex = 17;
            // 
            // lblTokenUrl
            // 
            this.lblTokenUrl.Location = new System.Drawing.Point(20, 257);
            this.lblTokenUrl.Name = "lblTokenUrl";
            this.lblTokenUrl.Size = new System.Drawing.Size(190, 13);
            this.lblTokenUrl.TabIndex = 18;
            this.lblTokenUrl.Text = "URL token";
            // 
            // txtTokenUrl
            // 
            this.txtTokenUrl.Location = new System.Drawing.Point(220, 254);
            this.txtTokenUrl.Name = "txtTokenUrl";
            this.txtTokenUrl.Size = new System.Drawing.Size(300, 20);
            this.txtTokenUrl.TabIndex = 19;
            // 
            // CrFacelInterfaceSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblAppCodigo);
            this.Controls.Add(this.txtAppCodigo);
            this.Controls.Add(this.lblCiaId);
            this.Controls.Add(this.txtCiaId);
            this.Controls.Add(this.lblCiaIdentifiacion);
            this.Controls.Add(this.txtCiaIdentifiacion);
            this.Controls.Add(this.lblSurcusalId);
            this.Controls.Add(this.txtSurcusalId);
            this.Controls.Add(this.lblTerminalId);
            this.Controls.Add(this.txtTerminalId);
            this.Controls.Add(this.lblSerieId);
            this.Controls.Add(this.txtSerieId);
            this.Controls.Add(this.lblSendInvoiceUrl);
            this.Controls.Add(this.txtSendInvoiceUrl);
            this.Controls.Add(this.lblTokenUrl);
            this.Controls.Add(this.txtTokenUrl);
            this.Name = "CrFacelInterfaceSettingsPropertyPage";
            this.Size = new System.Drawing.Size(560, 300);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppCodigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCiaId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCiaIdentifiacion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSurcusalId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendInvoiceUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTokenUrl.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit txtAppCodigo;
        private DevExpress.XtraEditors.LabelControl lblAppCodigo;
        private DevExpress.XtraEditors.TextEdit txtCiaId;
        private DevExpress.XtraEditors.LabelControl lblCiaId;
        private DevExpress.XtraEditors.TextEdit txtCiaIdentifiacion;
        private DevExpress.XtraEditors.LabelControl lblCiaIdentifiacion;
        private DevExpress.XtraEditors.TextEdit txtSurcusalId;
        private DevExpress.XtraEditors.LabelControl lblSurcusalId;
        private DevExpress.XtraEditors.TextEdit txtTerminalId;
        private DevExpress.XtraEditors.LabelControl lblTerminalId;
        private DevExpress.XtraEditors.TextEdit txtSerieId;
        private DevExpress.XtraEditors.LabelControl lblSerieId;
        private DevExpress.XtraEditors.TextEdit txtSendInvoiceUrl;
        private DevExpress.XtraEditors.LabelControl lblSendInvoiceUrl;
        private DevExpress.XtraEditors.TextEdit txtTokenUrl;
        private DevExpress.XtraEditors.LabelControl lblTokenUrl;
    }
}
