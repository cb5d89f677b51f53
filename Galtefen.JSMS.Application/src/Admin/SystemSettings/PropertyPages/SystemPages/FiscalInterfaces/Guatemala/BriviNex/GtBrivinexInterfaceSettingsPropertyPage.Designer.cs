namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Guatemala.BriviNex
{
    partial class GtBrivinexInterfaceSettingsPropertyPage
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
            this.txtUsuarioCert = new DevExpress.XtraEditors.TextEdit();
            this.lblUsuarioCert = new DevExpress.XtraEditors.LabelControl();
            this.txtLlaveCert = new DevExpress.XtraEditors.TextEdit();
            this.lblLlaveCert = new DevExpress.XtraEditors.LabelControl();
            this.txtUsuarioFirma = new DevExpress.XtraEditors.TextEdit();
            this.lblUsuarioFirma = new DevExpress.XtraEditors.LabelControl();
            this.txtLlaveFirma = new DevExpress.XtraEditors.TextEdit();
            this.lblLlaveFirma = new DevExpress.XtraEditors.LabelControl();
            this.txtAfiliacionIVA = new DevExpress.XtraEditors.TextEdit();
            this.lblAfiliacionIVA = new DevExpress.XtraEditors.LabelControl();
            this.txtCodigoEstablecimiento = new DevExpress.XtraEditors.TextEdit();
            this.lblCodigoEstablecimiento = new DevExpress.XtraEditors.LabelControl();
            this.txtNITEmisor = new DevExpress.XtraEditors.TextEdit();
            this.lblNITEmisor = new DevExpress.XtraEditors.LabelControl();
            this.txtNombreEmisor = new DevExpress.XtraEditors.TextEdit();
            this.lblNombreEmisor = new DevExpress.XtraEditors.LabelControl();
            this.txtNombreComercial = new DevExpress.XtraEditors.TextEdit();
            this.lblNombreComercial = new DevExpress.XtraEditors.LabelControl();
            this.txtCorreoEmisor = new DevExpress.XtraEditors.TextEdit();
            this.lblCorreoEmisor = new DevExpress.XtraEditors.LabelControl();
            this.txtDireccion = new DevExpress.XtraEditors.TextEdit();
            this.lblDireccion = new DevExpress.XtraEditors.LabelControl();
            this.txtCodigoPostal = new DevExpress.XtraEditors.TextEdit();
            this.lblCodigoPostal = new DevExpress.XtraEditors.LabelControl();
            this.txtMunicipio = new DevExpress.XtraEditors.TextEdit();
            this.lblMunicipio = new DevExpress.XtraEditors.LabelControl();
            this.txtDepartamento = new DevExpress.XtraEditors.TextEdit();
            this.lblDepartamento = new DevExpress.XtraEditors.LabelControl();
            this.txtPais = new DevExpress.XtraEditors.TextEdit();
            this.lblPais = new DevExpress.XtraEditors.LabelControl();
            this.ckEnabledLog = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioCert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLlaveCert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioFirma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLlaveFirma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAfiliacionIVA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoEstablecimiento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNITEmisor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmisor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreComercial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorreoEmisor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoPostal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMunicipio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPais.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabledLog.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUsuarioCert
            // 
            this.lblUsuarioCert.Location = new System.Drawing.Point(20, 23);
            this.lblUsuarioCert.Name = "lblUsuarioCert";
            this.lblUsuarioCert.Size = new System.Drawing.Size(190, 13);
            this.lblUsuarioCert.TabIndex = 0;
            this.lblUsuarioCert.Text = "Usuario certificador";
            // 
            // txtUsuarioCert
            // 
            this.txtUsuarioCert.Location = new System.Drawing.Point(220, 20);
            this.txtUsuarioCert.Name = "txtUsuarioCert";
            this.txtUsuarioCert.Size = new System.Drawing.Size(300, 20);
            this.txtUsuarioCert.TabIndex = 1;
            // 
            // lblLlaveCert
            // 
            this.lblLlaveCert.Location = new System.Drawing.Point(20, 49);
            this.lblLlaveCert.Name = "lblLlaveCert";
            this.lblLlaveCert.Size = new System.Drawing.Size(190, 13);
            this.lblLlaveCert.TabIndex = 2;
            this.lblLlaveCert.Text = "Llave certificador";
            // 
            // txtLlaveCert
            // 
            this.txtLlaveCert.Location = new System.Drawing.Point(220, 46);
            this.txtLlaveCert.Name = "txtLlaveCert";
            this.txtLlaveCert.Properties.PasswordChar = '*';
            this.txtLlaveCert.Size = new System.Drawing.Size(300, 20);
            this.txtLlaveCert.TabIndex = 3;
            // 
            // lblUsuarioFirma
            // 
            this.lblUsuarioFirma.Location = new System.Drawing.Point(20, 75);
            this.lblUsuarioFirma.Name = "lblUsuarioFirma";
            this.lblUsuarioFirma.Size = new System.Drawing.Size(190, 13);
            this.lblUsuarioFirma.TabIndex = 4;
            this.lblUsuarioFirma.Text = "Usuario firma";
            // 
            // txtUsuarioFirma
            // 
            this.txtUsuarioFirma.Location = new System.Drawing.Point(220, 72);
            this.txtUsuarioFirma.Name = "txtUsuarioFirma";
            this.txtUsuarioFirma.Size = new System.Drawing.Size(300, 20);
            this.txtUsuarioFirma.TabIndex = 5;
            // 
            // lblLlaveFirma
            // 
            this.lblLlaveFirma.Location = new System.Drawing.Point(20, 101);
            this.lblLlaveFirma.Name = "lblLlaveFirma";
            this.lblLlaveFirma.Size = new System.Drawing.Size(190, 13);
            this.lblLlaveFirma.TabIndex = 6;
            this.lblLlaveFirma.Text = "Llave firma";
            // 
            // txtLlaveFirma
            // 
            this.txtLlaveFirma.Location = new System.Drawing.Point(220, 98);
            this.txtLlaveFirma.Name = "txtLlaveFirma";
            this.txtLlaveFirma.Properties.PasswordChar = '*';
            this.txtLlaveFirma.Size = new System.Drawing.Size(300, 20);
            this.txtLlaveFirma.TabIndex = 7;
            // 
            // lblAfiliacionIVA
            // 
            this.lblAfiliacionIVA.Location = new System.Drawing.Point(20, 127);
            this.lblAfiliacionIVA.Name = "lblAfiliacionIVA";
            this.lblAfiliacionIVA.Size = new System.Drawing.Size(190, 13);
            this.lblAfiliacionIVA.TabIndex = 8;
            this.lblAfiliacionIVA.Text = "Afiliacion IVA";
            // 
            // txtAfiliacionIVA
            // 
            this.txtAfiliacionIVA.Location = new System.Drawing.Point(220, 124);
            this.txtAfiliacionIVA.Name = "txtAfiliacionIVA";
            this.txtAfiliacionIVA.Size = new System.Drawing.Size(300, 20);
            this.txtAfiliacionIVA.TabIndex = 9;
            // 
            // lblCodigoEstablecimiento
            // 
            this.lblCodigoEstablecimiento.Location = new System.Drawing.Point(20, 153);
            this.lblCodigoEstablecimiento.Name = "lblCodigoEstablecimiento";
            this.lblCodigoEstablecimiento.Size = new System.Drawing.Size(190, 13);
            this.lblCodigoEstablecimiento.TabIndex = 10;
            this.lblCodigoEstablecimiento.Text = "Codigo establecimiento";
            // 
            // txtCodigoEstablecimiento
            // 
            this.txtCodigoEstablecimiento.Location = new System.Drawing.Point(220, 150);
            this.txtCodigoEstablecimiento.Name = "txtCodigoEstablecimiento";
            this.txtCodigoEstablecimiento.Size = new System.Drawing.Size(300, 20);
            this.txtCodigoEstablecimiento.TabIndex = 11;
            // 
            // lblNITEmisor
            // 
            this.lblNITEmisor.Location = new System.Drawing.Point(20, 179);
            this.lblNITEmisor.Name = "lblNITEmisor";
            this.lblNITEmisor.Size = new System.Drawing.Size(190, 13);
            this.lblNITEmisor.TabIndex = 12;
            this.lblNITEmisor.Text = "NIT emisor";
            // 
            // txtNITEmisor
            // 
            this.txtNITEmisor.Location = new System.Drawing.Point(220, 176);
            this.txtNITEmisor.Name = "txtNITEmisor";
            this.txtNITEmisor.Size = new System.Drawing.Size(300, 20);
            this.txtNITEmisor.TabIndex = 13;
            // 
            // lblNombreEmisor
            // 
            this.lblNombreEmisor.Location = new System.Drawing.Point(20, 205);
            this.lblNombreEmisor.Name = "lblNombreEmisor";
            this.lblNombreEmisor.Size = new System.Drawing.Size(190, 13);
            this.lblNombreEmisor.TabIndex = 14;
            this.lblNombreEmisor.Text = "Nombre emisor";
            // 
            // txtNombreEmisor
            // 
            this.txtNombreEmisor.Location = new System.Drawing.Point(220, 202);
            this.txtNombreEmisor.Name = "txtNombreEmisor";
            this.txtNombreEmisor.Size = new System.Drawing.Size(300, 20);
            this.txtNombreEmisor.TabIndex = 15;
            // 
            // lblNombreComercial
            // 
            this.lblNombreComercial.Location = new System.Drawing.Point(20, 231);
            this.lblNombreComercial.Name = "lblNombreComercial";
            this.lblNombreComercial.Size = new System.Drawing.Size(190, 13);
            this.lblNombreComercial.TabIndex = 16;
            this.lblNombreComercial.Text = "Nombre comercial";
            // 
            // txtNombreComercial
            // 
            this.txtNombreComercial.Location = new System.Drawing.Point(220, 228);
            this.txtNombreComercial.Name = "txtNombreComercial";
            this.txtNombreComercial.Size = new System.Drawing.Size(300, 20);
            this.txtNombreComercial.TabIndex = 17;
            // 
            // lblCorreoEmisor
            // 
            this.lblCorreoEmisor.Location = new System.Drawing.Point(20, 257);
            this.lblCorreoEmisor.Name = "lblCorreoEmisor";
            this.lblCorreoEmisor.Size = new System.Drawing.Size(190, 13);
            this.lblCorreoEmisor.TabIndex = 18;
            this.lblCorreoEmisor.Text = "Correo emisor";
            // 
            // txtCorreoEmisor
            // 
            this.txtCorreoEmisor.Location = new System.Drawing.Point(220, 254);
            this.txtCorreoEmisor.Name = "txtCorreoEmisor";
            this.txtCorreoEmisor.Size = new System.Drawing.Size(300, 20);
            this.txtCorreoEmisor.TabIndex = 19;
            // 
            // lblDireccion
            // 
            this.lblDireccion.Location = new System.Drawing.Point(20, 283);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Size = new System.Drawing.Size(190, 13);
            this.lblDireccion.TabIndex = 20;
            this.lblDireccion.Text = "Direccion";
            // 
            // txtDireccion
            // 
            this.txtDireccion.Location = new System.Drawing.Point(220, 280);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Size = new System.Drawing.Size(300, 20);
            this.txtDireccion.TabIndex = 21;
            // 
            // lblCodigoPostal
            // 
            this.lblCodigoPostal.Location = new System.Drawing.Point(20, 309);
            this.lblCodigoPostal.Name = "lblCodigoPostal";
            this.lblCodigoPostal.Size = new System.Drawing.Size(190, 13);
            this.lblCodigoPostal.TabIndex = 22;
            this.lblCodigoPostal.Text = "Codigo postal";
            // 
            // txtCodigoPostal
            // 
            this.txtCodigoPostal.Location = new System.Drawing.Point(220, 306);
            this.txtCodigoPostal.Name = "txtCodigoPostal";
            this.txtCodigoPostal.Size = new System.Drawing.Size(300, 20);
            this.txtCodigoPostal.TabIndex = 23;
            // 
            // lblMunicipio
            // 
            this.lblMunicipio.Location = new System.Drawing.Point(20, 335);
            this.lblMunicipio.Name = "lblMunicipio";
            this.lblMunicipio.Size = new System.Drawing.Size(190, 13);
            this.lblMunicipio.TabIndex = 24;
            this.lblMunicipio.Text = "Municipio";
            // 
            // txtMunicipio
            // 
            this.txtMunicipio.Location = new System.Drawing.Point(220, 332);
            this.txtMunicipio.Name = "txtMunicipio";
            this.txtMunicipio.Size = new System.Drawing.Size(300, 20);
            this.txtMunicipio.TabIndex = 25;
            // 
            // lblDepartamento
            // 
            this.lblDepartamento.Location = new System.Drawing.Point(20, 361);
            this.lblDepartamento.Name = "lblDepartamento";
            this.lblDepartamento.Size = new System.Drawing.Size(190, 13);
            this.lblDepartamento.TabIndex = 26;
            this.lblDepartamento.Text = "Departamento";
            // 
            // txtDepartamento
            // 
            this.txtDepartamento.Location = new System.Drawing.Point(220, 358);
            this.txtDepartamento.Name = "txtDepartamento";
            this.txtDepartamento.Size = new System.Drawing.Size(300, 20);
            this.txtDepartamento.TabIndex = 27;
            // 
            // lblPais
            // 
            this.lblPais.Location = new System.Drawing.Point(20, 387);
            this.lblPais.Name = "lblPais";
            this.lblPais.Size = new System.Drawing.Size(190, 13);
            this.lblPais.TabIndex = 28;
            this.lblPais.Text = "Pais";
            // 
            // txtPais
            // 
            this.txtPais.Location = new System.Drawing.Point(220, 384);
            this.txtPais.Name = "txtPais";
            this.txtPais.Size = new System.Drawing.Size(300, 20);
            this.txtPais.TabIndex = 29;
            // 
            // ckEnabledLog
            // 
            this.ckEnabledLog.Location = new System.Drawing.Point(20, 410);
            this.ckEnabledLog.Name = "ckEnabledLog";
            this.ckEnabledLog.Properties.Caption = "Log enabled";
            this.ckEnabledLog.Size = new System.Drawing.Size(420, 20);
            this.ckEnabledLog.TabIndex = 30;
            // 
            // GtBrivinexInterfaceSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lblUsuarioCert);
            this.Controls.Add(this.txtUsuarioCert);
            this.Controls.Add(this.lblLlaveCert);
            this.Controls.Add(this.txtLlaveCert);
            this.Controls.Add(this.lblUsuarioFirma);
            this.Controls.Add(this.txtUsuarioFirma);
            this.Controls.Add(this.lblLlaveFirma);
            this.Controls.Add(this.txtLlaveFirma);
            this.Controls.Add(this.lblAfiliacionIVA);
            this.Controls.Add(this.txtAfiliacionIVA);
            this.Controls.Add(this.lblCodigoEstablecimiento);
            this.Controls.Add(this.txtCodigoEstablecimiento);
            this.Controls.Add(this.lblNITEmisor);
            this.Controls.Add(this.txtNITEmisor);
            this.Controls.Add(this.lblNombreEmisor);
            this.Controls.Add(this.txtNombreEmisor);
            this.Controls.Add(this.lblNombreComercial);
            this.Controls.Add(this.txtNombreComercial);
            this.Controls.Add(this.lblCorreoEmisor);
            this.Controls.Add(this.txtCorreoEmisor);
            this.Controls.Add(this.lblDireccion);
            this.Controls.Add(this.txtDireccion);
            this.Controls.Add(this.lblCodigoPostal);
            this.Controls.Add(this.txtCodigoPostal);
            this.Controls.Add(this.lblMunicipio);
            this.Controls.Add(this.txtMunicipio);
            this.Controls.Add(this.lblDepartamento);
            this.Controls.Add(this.txtDepartamento);
            this.Controls.Add(this.lblPais);
            this.Controls.Add(this.txtPais);
            this.Controls.Add(this.ckEnabledLog);
            this.Name = "GtBrivinexInterfaceSettingsPropertyPage";
            this.Size = new System.Drawing.Size(560, 456);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioCert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLlaveCert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioFirma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLlaveFirma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAfiliacionIVA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoEstablecimiento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNITEmisor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmisor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreComercial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorreoEmisor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoPostal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMunicipio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPais.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabledLog.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtUsuarioCert;
        private DevExpress.XtraEditors.LabelControl lblUsuarioCert;
        private DevExpress.XtraEditors.TextEdit txtLlaveCert;
        private DevExpress.XtraEditors.LabelControl lblLlaveCert;
        private DevExpress.XtraEditors.TextEdit txtUsuarioFirma;
        private DevExpress.XtraEditors.LabelControl lblUsuarioFirma;
        private DevExpress.XtraEditors.TextEdit txtLlaveFirma;
        private DevExpress.XtraEditors.LabelControl lblLlaveFirma;
        private DevExpress.XtraEditors.TextEdit txtAfiliacionIVA;
        private DevExpress.XtraEditors.LabelControl lblAfiliacionIVA;
        private DevExpress.XtraEditors.TextEdit txtCodigoEstablecimiento;
        private DevExpress.XtraEditors.LabelControl lblCodigoEstablecimiento;
        private DevExpress.XtraEditors.TextEdit txtNITEmisor;
        private DevExpress.XtraEditors.LabelControl lblNITEmisor;
        private DevExpress.XtraEditors.TextEdit txtNombreEmisor;
        private DevExpress.XtraEditors.LabelControl lblNombreEmisor;
        private DevExpress.XtraEditors.TextEdit txtNombreComercial;
        private DevExpress.XtraEditors.LabelControl lblNombreComercial;
        private DevExpress.XtraEditors.TextEdit txtCorreoEmisor;
        private DevExpress.XtraEditors.LabelControl lblCorreoEmisor;
        private DevExpress.XtraEditors.TextEdit txtDireccion;
        private DevExpress.XtraEditors.LabelControl lblDireccion;
        private DevExpress.XtraEditors.TextEdit txtCodigoPostal;
        private DevExpress.XtraEditors.LabelControl lblCodigoPostal;
        private DevExpress.XtraEditors.TextEdit txtMunicipio;
        private DevExpress.XtraEditors.LabelControl lblMunicipio;
        private DevExpress.XtraEditors.TextEdit txtDepartamento;
        private DevExpress.XtraEditors.LabelControl lblDepartamento;
        private DevExpress.XtraEditors.TextEdit txtPais;
        private DevExpress.XtraEditors.LabelControl lblPais;
        private DevExpress.XtraEditors.CheckEdit ckEnabledLog;
    }
}
