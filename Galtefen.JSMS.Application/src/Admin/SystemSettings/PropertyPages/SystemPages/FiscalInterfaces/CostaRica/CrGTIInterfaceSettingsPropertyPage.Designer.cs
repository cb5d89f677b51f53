namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    partial class CrGTIInterfaceSettingsPropertyPage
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
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.spNumCuenta = new DevExpress.XtraEditors.SpinEdit();
            this.lblNumCuenta = new DevExpress.XtraEditors.LabelControl();
            this.txtSucursal = new DevExpress.XtraEditors.TextEdit();
            this.lblSucursal = new DevExpress.XtraEditors.LabelControl();
            this.txtTerminal = new DevExpress.XtraEditors.TextEdit();
            this.lblTerminal = new DevExpress.XtraEditors.LabelControl();
            this.txtAmbiente = new DevExpress.XtraEditors.TextEdit();
            this.lblAmbiente = new DevExpress.XtraEditors.LabelControl();
            this.txtURLPruebas = new DevExpress.XtraEditors.TextEdit();
            this.lblURLPruebas = new DevExpress.XtraEditors.LabelControl();
            this.txtURLProductivo = new DevExpress.XtraEditors.TextEdit();
            this.lblURLProductivo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spNumCuenta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmbiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLPruebas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLProductivo.Properties)).BeginInit();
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
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(20, 49);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(190, 13);
            this.lblUserName.TabIndex = 1;
            this.lblUserName.Text = "Usuario";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(220, 46);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(300, 20);
            this.txtUserName.TabIndex = 2;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(20, 75);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(190, 13);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "Contrasena";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(220, 72);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(300, 20);
            this.txtPassword.TabIndex = 4;
            // 
            // lblNumCuenta
            // 
            this.lblNumCuenta.Location = new System.Drawing.Point(20, 101);
            this.lblNumCuenta.Name = "lblNumCuenta";
            this.lblNumCuenta.Size = new System.Drawing.Size(190, 13);
            this.lblNumCuenta.TabIndex = 5;
            this.lblNumCuenta.Text = "Numero de cuenta";
            // 
            // spNumCuenta
            // 
            this.spNumCuenta.Location = new System.Drawing.Point(220, 98);
            this.spNumCuenta.Name = "spNumCuenta";
            this.spNumCuenta.Properties.IsFloatValue = false;
            this.spNumCuenta.Size = new System.Drawing.Size(300, 20);
            this.spNumCuenta.TabIndex = 6;
            // 
            // lblSucursal
            // 
            this.lblSucursal.Location = new System.Drawing.Point(20, 127);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(190, 13);
            this.lblSucursal.TabIndex = 7;
            this.lblSucursal.Text = "Sucursal";
            // 
            // txtSucursal
            // 
            this.txtSucursal.Location = new System.Drawing.Point(220, 124);
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Size = new System.Drawing.Size(300, 20);
            this.txtSucursal.TabIndex = 8;
            // 
            // lblTerminal
            // 
            this.lblTerminal.Location = new System.Drawing.Point(20, 153);
            this.lblTerminal.Name = "lblTerminal";
            this.lblTerminal.Size = new System.Drawing.Size(190, 13);
            this.lblTerminal.TabIndex = 9;
            this.lblTerminal.Text = "Terminal";
            // 
            // txtTerminal
            // 
            this.txtTerminal.Location = new System.Drawing.Point(220, 150);
            this.txtTerminal.Name = "txtTerminal";
            this.txtTerminal.Size = new System.Drawing.Size(300, 20);
            this.txtTerminal.TabIndex = 10;
            // 
            // lblAmbiente
            // 
            this.lblAmbiente.Location = new System.Drawing.Point(20, 179);
            this.lblAmbiente.Name = "lblAmbiente";
            this.lblAmbiente.Size = new System.Drawing.Size(190, 13);
            this.lblAmbiente.TabIndex = 11;
            this.lblAmbiente.Text = "Ambiente";
            // 
            // txtAmbiente
            // 
            this.txtAmbiente.Location = new System.Drawing.Point(220, 176);
            this.txtAmbiente.Name = "txtAmbiente";
            this.txtAmbiente.Size = new System.Drawing.Size(300, 20);
            this.txtAmbiente.TabIndex = 12;
            // 
            // lblURLPruebas
            // 
            this.lblURLPruebas.Location = new System.Drawing.Point(20, 205);
            this.lblURLPruebas.Name = "lblURLPruebas";
            this.lblURLPruebas.Size = new System.Drawing.Size(190, 13);
            this.lblURLPruebas.TabIndex = 13;
            this.lblURLPruebas.Text = "URL pruebas";
            // 
            // txtURLPruebas
            // 
            this.txtURLPruebas.Location = new System.Drawing.Point(220, 202);
            this.txtURLPruebas.Name = "txtURLPruebas";
            this.txtURLPruebas.Size = new System.Drawing.Size(300, 20);
            this.txtURLPruebas.TabIndex = 14;
            // 
            // lblURLProductivo
            // 
            this.lblURLProductivo.Location = new System.Drawing.Point(20, 231);
            this.lblURLProductivo.Name = "lblURLProductivo";
            this.lblURLProductivo.Size = new System.Drawing.Size(190, 13);
            this.lblURLProductivo.TabIndex = 15;
            this.lblURLProductivo.Text = "URL productivo";
            // 
            // txtURLProductivo
            // 
            this.txtURLProductivo.Location = new System.Drawing.Point(220, 228);
            this.txtURLProductivo.Name = "txtURLProductivo";
            this.txtURLProductivo.Size = new System.Drawing.Size(300, 20);
            this.txtURLProductivo.TabIndex = 16;
            // 
            // CrGTIInterfaceSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ckEnabled);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblNumCuenta);
            this.Controls.Add(this.spNumCuenta);
            this.Controls.Add(this.lblSucursal);
            this.Controls.Add(this.txtSucursal);
            this.Controls.Add(this.lblTerminal);
            this.Controls.Add(this.txtTerminal);
            this.Controls.Add(this.lblAmbiente);
            this.Controls.Add(this.txtAmbiente);
            this.Controls.Add(this.lblURLPruebas);
            this.Controls.Add(this.txtURLPruebas);
            this.Controls.Add(this.lblURLProductivo);
            this.Controls.Add(this.txtURLProductivo);
            this.Name = "CrGTIInterfaceSettingsPropertyPage";
            this.Size = new System.Drawing.Size(560, 274);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spNumCuenta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmbiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLPruebas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLProductivo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckEnabled;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.SpinEdit spNumCuenta;
        private DevExpress.XtraEditors.LabelControl lblNumCuenta;
        private DevExpress.XtraEditors.TextEdit txtSucursal;
        private DevExpress.XtraEditors.LabelControl lblSucursal;
        private DevExpress.XtraEditors.TextEdit txtTerminal;
        private DevExpress.XtraEditors.LabelControl lblTerminal;
        private DevExpress.XtraEditors.TextEdit txtAmbiente;
        private DevExpress.XtraEditors.LabelControl lblAmbiente;
        private DevExpress.XtraEditors.TextEdit txtURLPruebas;
        private DevExpress.XtraEditors.LabelControl lblURLPruebas;
        private DevExpress.XtraEditors.TextEdit txtURLProductivo;
        private DevExpress.XtraEditors.LabelControl lblURLProductivo;
    }
}
