namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    partial class BoGuruSoftInterfaceSettingsPropertyPage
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
            this.txtAmbiente = new DevExpress.XtraEditors.TextEdit();
            this.lblAmbiente = new DevExpress.XtraEditors.LabelControl();
            this.txtUsuario = new DevExpress.XtraEditors.TextEdit();
            this.lblUsuario = new DevExpress.XtraEditors.LabelControl();
            this.txtLogin = new DevExpress.XtraEditors.TextEdit();
            this.lblLogin = new DevExpress.XtraEditors.LabelControl();
            this.txtUrl = new DevExpress.XtraEditors.TextEdit();
            this.lblUrl = new DevExpress.XtraEditors.LabelControl();
            this.txtUrlLogin = new DevExpress.XtraEditors.TextEdit();
            this.lblUrlLogin = new DevExpress.XtraEditors.LabelControl();
            this.txtUrlXmlPdf = new DevExpress.XtraEditors.TextEdit();
            this.lblUrlXmlPdf = new DevExpress.XtraEditors.LabelControl();
            this.txtUsuarioDev = new DevExpress.XtraEditors.TextEdit();
            this.lblUsuarioDev = new DevExpress.XtraEditors.LabelControl();
            this.txtLoginDev = new DevExpress.XtraEditors.TextEdit();
            this.lblLoginDev = new DevExpress.XtraEditors.LabelControl();
            this.txtUrlDev = new DevExpress.XtraEditors.TextEdit();
            this.lblUrlDev = new DevExpress.XtraEditors.LabelControl();
            this.txtUrlLoginDev = new DevExpress.XtraEditors.TextEdit();
            this.lblUrlLoginDev = new DevExpress.XtraEditors.LabelControl();
            this.txtUrlXmlPdfDev = new DevExpress.XtraEditors.TextEdit();
            this.lblUrlXmlPdfDev = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtRazonSocial = new DevExpress.XtraEditors.TextEdit();
            this.lblRazonSocial = new DevExpress.XtraEditors.LabelControl();
            this.txtNIT = new DevExpress.XtraEditors.TextEdit();
            this.lblNIT = new DevExpress.XtraEditors.LabelControl();
            this.txtLeyenda = new DevExpress.XtraEditors.MemoEdit();
            this.lblLeyenda = new DevExpress.XtraEditors.LabelControl();
            this.txtCodigSucursal = new DevExpress.XtraEditors.TextEdit();
            this.lblCodigSucursal = new DevExpress.XtraEditors.LabelControl();
            this.txtCodigPuntoVenta = new DevExpress.XtraEditors.TextEdit();
            this.lblCodigPuntoVenta = new DevExpress.XtraEditors.LabelControl();
            this.txtActividadEconomica = new DevExpress.XtraEditors.TextEdit();
            this.lblActividadEconomica = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmbiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrlLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrlXmlPdf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioDev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginDev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrlDev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrlLoginDev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrlXmlPdfDev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRazonSocial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNIT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeyenda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigSucursal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigPuntoVenta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActividadEconomica.Properties)).BeginInit();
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
            // lblAmbiente
            // 
            this.lblAmbiente.Location = new System.Drawing.Point(20, 49);
            this.lblAmbiente.Name = "lblAmbiente";
            this.lblAmbiente.Size = new System.Drawing.Size(190, 13);
            this.lblAmbiente.TabIndex = 1;
            this.lblAmbiente.Text = "Ambiente";
            // 
            // txtAmbiente
            // 
            this.txtAmbiente.Location = new System.Drawing.Point(220, 46);
            this.txtAmbiente.Name = "txtAmbiente";
            this.txtAmbiente.Size = new System.Drawing.Size(300, 20);
            this.txtAmbiente.TabIndex = 2;
            // 
            // lblUsuario
            // 
            this.lblUsuario.Location = new System.Drawing.Point(20, 75);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(190, 13);
            this.lblUsuario.TabIndex = 3;
            this.lblUsuario.Text = "Usuario";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(220, 72);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(300, 20);
            this.txtUsuario.TabIndex = 4;
            // 
            // lblLogin
            // 
            this.lblLogin.Location = new System.Drawing.Point(20, 101);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(190, 13);
            this.lblLogin.TabIndex = 5;
            this.lblLogin.Text = "Login";
            // 
            // txtLogin
            // 
            this.txtLogin.Location = new System.Drawing.Point(220, 98);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Properties.PasswordChar = '*';
            this.txtLogin.Size = new System.Drawing.Size(300, 20);
            this.txtLogin.TabIndex = 6;
            // 
            // lblUrl
            // 
            this.lblUrl.Location = new System.Drawing.Point(20, 127);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(190, 13);
            this.lblUrl.TabIndex = 7;
            this.lblUrl.Text = "URL";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(220, 124);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(300, 20);
            this.txtUrl.TabIndex = 8;
            // 
            // lblUrlLogin
            // 
            this.lblUrlLogin.Location = new System.Drawing.Point(20, 153);
            this.lblUrlLogin.Name = "lblUrlLogin";
            this.lblUrlLogin.Size = new System.Drawing.Size(190, 13);
            this.lblUrlLogin.TabIndex = 9;
            this.lblUrlLogin.Text = "URL login";
            // 
            // txtUrlLogin
            // 
            this.txtUrlLogin.Location = new System.Drawing.Point(220, 150);
            this.txtUrlLogin.Name = "txtUrlLogin";
            this.txtUrlLogin.Size = new System.Drawing.Size(300, 20);
            this.txtUrlLogin.TabIndex = 10;
            // 
            // lblUrlXmlPdf
            // 
            this.lblUrlXmlPdf.Location = new System.Drawing.Point(20, 179);
            this.lblUrlXmlPdf.Name = "lblUrlXmlPdf";
            this.lblUrlXmlPdf.Size = new System.Drawing.Size(190, 13);
            this.lblUrlXmlPdf.TabIndex = 11;
            this.lblUrlXmlPdf.Text = "URL XML/PDF";
            // 
            // txtUrlXmlPdf
            // 
            this.txtUrlXmlPdf.Location = new System.Drawing.Point(220, 176);
            this.txtUrlXmlPdf.Name = "txtUrlXmlPdf";
            this.txtUrlXmlPdf.Size = new System.Drawing.Size(300, 20);
            this.txtUrlXmlPdf.TabIndex = 12;
            // 
            // lblUsuarioDev
            // 
            this.lblUsuarioDev.Location = new System.Drawing.Point(20, 205);
            this.lblUsuarioDev.Name = "lblUsuarioDev";
            this.lblUsuarioDev.Size = new System.Drawing.Size(190, 13);
            this.lblUsuarioDev.TabIndex = 13;
            this.lblUsuarioDev.Text = "Usuario (pruebas)";
            // 
            // txtUsuarioDev
            // 
            this.txtUsuarioDev.Location = new System.Drawing.Point(220, 202);
            this.txtUsuarioDev.Name = "txtUsuarioDev";
            this.txtUsuarioDev.Size = new System.Drawing.Size(300, 20);
            this.txtUsuarioDev.TabIndex = 14;
            // 
            // lblLoginDev
            // 
            this.lblLoginDev.Location = new System.Drawing.Point(20, 231);
            this.lblLoginDev.Name = "lblLoginDev";
            this.lblLoginDev.Size = new System.Drawing.Size(190, 13);
            this.lblLoginDev.TabIndex = 15;
            this.lblLoginDev.Text = "Login (pruebas)";
            // 
            // txtLoginDev
            // 
            this.txtLoginDev.Location = new System.Drawing.Point(220, 228);
            this.txtLoginDev.Name = "txtLoginDev";
            this.txtLoginDev.Properties.PasswordChar = '*';
            this.txtLoginDev.Size = new System.Drawing.Size(300, 20);
            this.txtLoginDev.TabIndex = 16;
            // 
            // lblUrlDev
            // 
            this.lblUrlDev.Location = new System.Drawing.Point(20, 257);
            this.lblUrlDev.Name = "lblUrlDev";
            this.lblUrlDev.Size = new System.Drawing.Size(190, 13);
            this.lblUrlDev.TabIndex = 17;
            this.lblUrlDev.Text = "URL (pruebas)";
            // 
            // txtUrlDev
            // 
            this.txtUrlDev.Location = new System.Drawing.Point(220, 254);
            this.txtUrlDev.Name = "txtUrlDev";
            this.txtUrlDev.Size = new System.Drawing.Size(300, 20);
            this.txtUrlDev.TabIndex = 18;
            // 
            // lblUrlLoginDev
            // 
            this.lblUrlLoginDev.Location = new System.Drawing.Point(20, 283);
            this.lblUrlLoginDev.Name = "lblUrlLoginDev";
            this.lblUrlLoginDev.Size = new System.Drawing.Size(190, 13);
            this.lblUrlLoginDev.TabIndex = 19;
            this.lblUrlLoginDev.Text = "URL login (pruebas)";
            // 
            // txtUrlLoginDev
            // 
            this.txtUrlLoginDev.Location = new System.Drawing.Point(220, 280);
            this.txtUrlLoginDev.Name = "txtUrlLoginDev";
            this.txtUrlLoginDev.Size = new System.Drawing.Size(300, 20);
            this.txtUrlLoginDev.TabIndex = 20;
            // 
            // lblUrlXmlPdfDev
            // 
            this.lblUrlXmlPdfDev.Location = new System.Drawing.Point(20, 309);
            this.lblUrlXmlPdfDev.Name = "lblUrlXmlPdfDev";
            this.lblUrlXmlPdfDev.Size = new System.Drawing.Size(190, 13);
            this.lblUrlXmlPdfDev.TabIndex = 21;
            this.lblUrlXmlPdfDev.Text = "URL XML/PDF (pruebas)";
            // 
            // txtUrlXmlPdfDev
            // 
            this.txtUrlXmlPdfDev.Location = new System.Drawing.Point(220, 306);
            this.txtUrlXmlPdfDev.Name = "txtUrlXmlPdfDev";
            this.txtUrlXmlPdfDev.Size = new System.Drawing.Size(300, 20);
            this.txtUrlXmlPdfDev.TabIndex = 22;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(20, 335);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(190, 13);
            this.lblEmail.TabIndex = 23;
            this.lblEmail.Text = "E-mail";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(220, 332);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(300, 20);
            this.txtEmail.TabIndex = 24;
            // 
            // lblRazonSocial
            // 
            this.lblRazonSocial.Location = new System.Drawing.Point(20, 361);
            this.lblRazonSocial.Name = "lblRazonSocial";
            this.lblRazonSocial.Size = new System.Drawing.Size(190, 13);
            this.lblRazonSocial.TabIndex = 25;
            this.lblRazonSocial.Text = "Razon social";
            // 
            // txtRazonSocial
            // 
            this.txtRazonSocial.Location = new System.Drawing.Point(220, 358);
            this.txtRazonSocial.Name = "txtRazonSocial";
            this.txtRazonSocial.Size = new System.Drawing.Size(300, 20);
            this.txtRazonSocial.TabIndex = 26;
            // 
            // lblNIT
            // 
            this.lblNIT.Location = new System.Drawing.Point(20, 387);
            this.lblNIT.Name = "lblNIT";
            this.lblNIT.Size = new System.Drawing.Size(190, 13);
            this.lblNIT.TabIndex = 27;
            this.lblNIT.Text = "NIT";
            // 
            // txtNIT
            // 
            this.txtNIT.Location = new System.Drawing.Point(220, 384);
            this.txtNIT.Name = "txtNIT";
            this.txtNIT.Size = new System.Drawing.Size(300, 20);
            this.txtNIT.TabIndex = 28;
            // 
            // lblLeyenda
            // 
            this.lblLeyenda.Location = new System.Drawing.Point(20, 413);
            this.lblLeyenda.Name = "lblLeyenda";
            this.lblLeyenda.Size = new System.Drawing.Size(190, 13);
            this.lblLeyenda.TabIndex = 29;
            this.lblLeyenda.Text = "Leyenda";
            // 
            // txtLeyenda
            // 
            this.txtLeyenda.Location = new System.Drawing.Point(220, 410);
            this.txtLeyenda.Name = "txtLeyenda";
            this.txtLeyenda.Size = new System.Drawing.Size(300, 60);
            this.txtLeyenda.TabIndex = 30;
            // 
            // lblCodigSucursal
            // 
            this.lblCodigSucursal.Location = new System.Drawing.Point(20, 479);
            this.lblCodigSucursal.Name = "lblCodigSucursal";
            this.lblCodigSucursal.Size = new System.Drawing.Size(190, 13);
            this.lblCodigSucursal.TabIndex = 31;
            this.lblCodigSucursal.Text = "Codigo sucursal";
            // 
            // txtCodigSucursal
            // 
            this.txtCodigSucursal.Location = new System.Drawing.Point(220, 476);
            this.txtCodigSucursal.Name = "txtCodigSucursal";
            this.txtCodigSucursal.Size = new System.Drawing.Size(300, 20);
            this.txtCodigSucursal.TabIndex = 32;
            // 
            // lblCodigPuntoVenta
            // 
            this.lblCodigPuntoVenta.Location = new System.Drawing.Point(20, 505);
            this.lblCodigPuntoVenta.Name = "lblCodigPuntoVenta";
            this.lblCodigPuntoVenta.Size = new System.Drawing.Size(190, 13);
            this.lblCodigPuntoVenta.TabIndex = 33;
            this.lblCodigPuntoVenta.Text = "Codigo punto de venta";
            // 
            // txtCodigPuntoVenta
            // 
            this.txtCodigPuntoVenta.Location = new System.Drawing.Point(220, 502);
            this.txtCodigPuntoVenta.Name = "txtCodigPuntoVenta";
            this.txtCodigPuntoVenta.Size = new System.Drawing.Size(300, 20);
            this.txtCodigPuntoVenta.TabIndex = 34;
            // 
            // lblActividadEconomica
            // 
            this.lblActividadEconomica.Location = new System.Drawing.Point(20, 531);
            this.lblActividadEconomica.Name = "lblActividadEconomica";
            this.lblActividadEconomica.Size = new System.Drawing.Size(190, 13);
            this.lblActividadEconomica.TabIndex = 35;
            this.lblActividadEconomica.Text = "Actividad economica";
            // 
            // txtActividadEconomica
            // 
            this.txtActividadEconomica.Location = new System.Drawing.Point(220, 528);
            this.txtActividadEconomica.Name = "txtActividadEconomica";
            this.txtActividadEconomica.Size = new System.Drawing.Size(300, 20);
            this.txtActividadEconomica.TabIndex = 36;
            // 
            // BoGuruSoftInterfaceSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ckEnabled);
            this.Controls.Add(this.lblAmbiente);
            this.Controls.Add(this.txtAmbiente);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.txtUsuario);
            this.Controls.Add(this.lblLogin);
            this.Controls.Add(this.txtLogin);
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.lblUrlLogin);
            this.Controls.Add(this.txtUrlLogin);
            this.Controls.Add(this.lblUrlXmlPdf);
            this.Controls.Add(this.txtUrlXmlPdf);
            this.Controls.Add(this.lblUsuarioDev);
            this.Controls.Add(this.txtUsuarioDev);
            this.Controls.Add(this.lblLoginDev);
            this.Controls.Add(this.txtLoginDev);
            this.Controls.Add(this.lblUrlDev);
            this.Controls.Add(this.txtUrlDev);
            this.Controls.Add(this.lblUrlLoginDev);
            this.Controls.Add(this.txtUrlLoginDev);
            this.Controls.Add(this.lblUrlXmlPdfDev);
            this.Controls.Add(this.txtUrlXmlPdfDev);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblRazonSocial);
            this.Controls.Add(this.txtRazonSocial);
            this.Controls.Add(this.lblNIT);
            this.Controls.Add(this.txtNIT);
            this.Controls.Add(this.lblLeyenda);
            this.Controls.Add(this.txtLeyenda);
            this.Controls.Add(this.lblCodigSucursal);
            this.Controls.Add(this.txtCodigSucursal);
            this.Controls.Add(this.lblCodigPuntoVenta);
            this.Controls.Add(this.txtCodigPuntoVenta);
            this.Controls.Add(this.lblActividadEconomica);
            this.Controls.Add(this.txtActividadEconomica);
            this.Name = "BoGuruSoftInterfaceSettingsPropertyPage";
            this.Size = new System.Drawing.Size(560, 574);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmbiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrlLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrlXmlPdf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioDev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginDev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrlDev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrlLoginDev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrlXmlPdfDev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRazonSocial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNIT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeyenda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigSucursal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigPuntoVenta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActividadEconomica.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckEnabled;
        private DevExpress.XtraEditors.TextEdit txtAmbiente;
        private DevExpress.XtraEditors.LabelControl lblAmbiente;
        private DevExpress.XtraEditors.TextEdit txtUsuario;
        private DevExpress.XtraEditors.LabelControl lblUsuario;
        private DevExpress.XtraEditors.TextEdit txtLogin;
        private DevExpress.XtraEditors.LabelControl lblLogin;
        private DevExpress.XtraEditors.TextEdit txtUrl;
        private DevExpress.XtraEditors.LabelControl lblUrl;
        private DevExpress.XtraEditors.TextEdit txtUrlLogin;
        private DevExpress.XtraEditors.LabelControl lblUrlLogin;
        private DevExpress.XtraEditors.TextEdit txtUrlXmlPdf;
        private DevExpress.XtraEditors.LabelControl lblUrlXmlPdf;
        private DevExpress.XtraEditors.TextEdit txtUsuarioDev;
        private DevExpress.XtraEditors.LabelControl lblUsuarioDev;
        private DevExpress.XtraEditors.TextEdit txtLoginDev;
        private DevExpress.XtraEditors.LabelControl lblLoginDev;
        private DevExpress.XtraEditors.TextEdit txtUrlDev;
        private DevExpress.XtraEditors.LabelControl lblUrlDev;
        private DevExpress.XtraEditors.TextEdit txtUrlLoginDev;
        private DevExpress.XtraEditors.LabelControl lblUrlLoginDev;
        private DevExpress.XtraEditors.TextEdit txtUrlXmlPdfDev;
        private DevExpress.XtraEditors.LabelControl lblUrlXmlPdfDev;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.TextEdit txtRazonSocial;
        private DevExpress.XtraEditors.LabelControl lblRazonSocial;
        private DevExpress.XtraEditors.TextEdit txtNIT;
        private DevExpress.XtraEditors.LabelControl lblNIT;
        private DevExpress.XtraEditors.MemoEdit txtLeyenda;
        private DevExpress.XtraEditors.LabelControl lblLeyenda;
        private DevExpress.XtraEditors.TextEdit txtCodigSucursal;
        private DevExpress.XtraEditors.LabelControl lblCodigSucursal;
        private DevExpress.XtraEditors.TextEdit txtCodigPuntoVenta;
        private DevExpress.XtraEditors.LabelControl lblCodigPuntoVenta;
        private DevExpress.XtraEditors.TextEdit txtActividadEconomica;
        private DevExpress.XtraEditors.LabelControl lblActividadEconomica;
    }
}
