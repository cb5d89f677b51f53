namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Colombia.RUA
{
    partial class CoRUAInterfaceSettingsPropertyPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.grpAmbiente = new DevExpress.XtraEditors.RadioGroup();
            this.ckEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.txtQR_Dev = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.txtNIT_Dev = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtURLNC_Dev = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtURLFactura_Dev = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtURLLogin_Dev = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtContrasena_Dev = new DevExpress.XtraEditors.TextEdit();
            this.txtUsuario_Dev = new DevExpress.XtraEditors.TextEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txtQR_Pro = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.txtNIT_Pro = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtURLNC_Pro = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtURLFactura_Pro = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtURLLogin_Pro = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtContrasena_Pro = new DevExpress.XtraEditors.TextEdit();
            this.txtUsuario_Pro = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.txtURLEstado_Dev = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.txtURLEstado_Pro = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAmbiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQR_Dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNIT_Dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLNC_Dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLFactura_Dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLLogin_Dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContrasena_Dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario_Dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQR_Pro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNIT_Pro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLNC_Pro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLFactura_Pro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLLogin_Pro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContrasena_Pro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario_Pro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLEstado_Dev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLEstado_Pro.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Location = new System.Drawing.Point(0, 574);
            this.panelControl2.Size = new System.Drawing.Size(746, 56);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.grpAmbiente);
            this.groupControl2.Location = new System.Drawing.Point(25, 22);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(245, 71);
            this.groupControl2.TabIndex = 51;
            this.groupControl2.Text = "Ambiente";
            // 
            // grpAmbiente
            // 
            this.grpAmbiente.Location = new System.Drawing.Point(9, 27);
            this.grpAmbiente.Name = "grpAmbiente";
            this.grpAmbiente.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("pruebas", "Pruebas"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("produccion", "Producción")});
            this.grpAmbiente.Size = new System.Drawing.Size(225, 34);
            this.grpAmbiente.TabIndex = 55;
            // 
            // ckEnabled
            // 
            this.ckEnabled.Location = new System.Drawing.Point(286, 56);
            this.ckEnabled.Name = "ckEnabled";
            this.ckEnabled.Properties.Caption = "Enabled";
            this.ckEnabled.Size = new System.Drawing.Size(75, 20);
            this.ckEnabled.TabIndex = 52;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl17);
            this.groupControl1.Controls.Add(this.txtURLEstado_Dev);
            this.groupControl1.Controls.Add(this.labelControl15);
            this.groupControl1.Controls.Add(this.txtQR_Dev);
            this.groupControl1.Controls.Add(this.labelControl13);
            this.groupControl1.Controls.Add(this.txtNIT_Dev);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.txtURLNC_Dev);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.txtURLFactura_Dev);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.txtURLLogin_Dev);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.txtContrasena_Dev);
            this.groupControl1.Controls.Add(this.txtUsuario_Dev);
            this.groupControl1.Location = new System.Drawing.Point(25, 109);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(285, 310);
            this.groupControl1.TabIndex = 53;
            this.groupControl1.Text = "Datos de conexiónpara PRUEBAS";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(35, 270);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(55, 13);
            this.labelControl15.TabIndex = 63;
            this.labelControl15.Text = "Código QR:";
            // 
            // txtQR_Dev
            // 
            this.txtQR_Dev.Location = new System.Drawing.Point(96, 267);
            this.txtQR_Dev.Name = "txtQR_Dev";
            this.txtQR_Dev.Size = new System.Drawing.Size(172, 20);
            this.txtQR_Dev.TabIndex = 62;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(69, 94);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(21, 13);
            this.labelControl13.TabIndex = 60;
            this.labelControl13.Text = "NIT:";
            // 
            // txtNIT_Dev
            // 
            this.txtNIT_Dev.Location = new System.Drawing.Point(96, 91);
            this.txtNIT_Dev.Name = "txtNIT_Dev";
            this.txtNIT_Dev.Size = new System.Drawing.Size(172, 20);
            this.txtNIT_Dev.TabIndex = 61;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(12, 218);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(78, 13);
            this.labelControl9.TabIndex = 59;
            this.labelControl9.Text = "Nota de crédito:";
            // 
            // txtURLNC_Dev
            // 
            this.txtURLNC_Dev.Location = new System.Drawing.Point(96, 215);
            this.txtURLNC_Dev.Name = "txtURLNC_Dev";
            this.txtURLNC_Dev.Size = new System.Drawing.Size(172, 20);
            this.txtURLNC_Dev.TabIndex = 58;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(49, 192);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(41, 13);
            this.labelControl8.TabIndex = 57;
            this.labelControl8.Text = "Factura:";
            // 
            // txtURLFactura_Dev
            // 
            this.txtURLFactura_Dev.Location = new System.Drawing.Point(96, 189);
            this.txtURLFactura_Dev.Name = "txtURLFactura_Dev";
            this.txtURLFactura_Dev.Size = new System.Drawing.Size(172, 20);
            this.txtURLFactura_Dev.TabIndex = 56;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(61, 166);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(29, 13);
            this.labelControl7.TabIndex = 55;
            this.labelControl7.Text = "Login:";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(96, 130);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(39, 19);
            this.labelControl1.TabIndex = 53;
            this.labelControl1.Text = "URL's";
            // 
            // txtURLLogin_Dev
            // 
            this.txtURLLogin_Dev.Location = new System.Drawing.Point(96, 163);
            this.txtURLLogin_Dev.Name = "txtURLLogin_Dev";
            this.txtURLLogin_Dev.Size = new System.Drawing.Size(172, 20);
            this.txtURLLogin_Dev.TabIndex = 54;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(30, 68);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 13);
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "Contraseña:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(50, 42);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(40, 13);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Usuario:";
            // 
            // txtContrasena_Dev
            // 
            this.txtContrasena_Dev.Location = new System.Drawing.Point(96, 65);
            this.txtContrasena_Dev.Name = "txtContrasena_Dev";
            this.txtContrasena_Dev.Size = new System.Drawing.Size(172, 20);
            this.txtContrasena_Dev.TabIndex = 52;
            // 
            // txtUsuario_Dev
            // 
            this.txtUsuario_Dev.Location = new System.Drawing.Point(96, 39);
            this.txtUsuario_Dev.Name = "txtUsuario_Dev";
            this.txtUsuario_Dev.Size = new System.Drawing.Size(172, 20);
            this.txtUsuario_Dev.TabIndex = 51;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.labelControl18);
            this.groupControl3.Controls.Add(this.txtURLEstado_Pro);
            this.groupControl3.Controls.Add(this.labelControl16);
            this.groupControl3.Controls.Add(this.txtQR_Pro);
            this.groupControl3.Controls.Add(this.labelControl14);
            this.groupControl3.Controls.Add(this.txtNIT_Pro);
            this.groupControl3.Controls.Add(this.labelControl11);
            this.groupControl3.Controls.Add(this.txtURLNC_Pro);
            this.groupControl3.Controls.Add(this.labelControl12);
            this.groupControl3.Controls.Add(this.txtURLFactura_Pro);
            this.groupControl3.Controls.Add(this.labelControl10);
            this.groupControl3.Controls.Add(this.labelControl2);
            this.groupControl3.Controls.Add(this.txtURLLogin_Pro);
            this.groupControl3.Controls.Add(this.labelControl5);
            this.groupControl3.Controls.Add(this.labelControl6);
            this.groupControl3.Controls.Add(this.txtContrasena_Pro);
            this.groupControl3.Controls.Add(this.txtUsuario_Pro);
            this.groupControl3.Location = new System.Drawing.Point(321, 109);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(285, 310);
            this.groupControl3.TabIndex = 55;
            this.groupControl3.Text = "Datos de conexiónpara PRODUCTIVO";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(36, 270);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(55, 13);
            this.labelControl16.TabIndex = 67;
            this.labelControl16.Text = "Código QR:";
            // 
            // txtQR_Pro
            // 
            this.txtQR_Pro.Location = new System.Drawing.Point(96, 267);
            this.txtQR_Pro.Name = "txtQR_Pro";
            this.txtQR_Pro.Size = new System.Drawing.Size(172, 20);
            this.txtQR_Pro.TabIndex = 66;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(69, 90);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(21, 13);
            this.labelControl14.TabIndex = 64;
            this.labelControl14.Text = "NIT:";
            // 
            // txtNIT_Pro
            // 
            this.txtNIT_Pro.Location = new System.Drawing.Point(96, 87);
            this.txtNIT_Pro.Name = "txtNIT_Pro";
            this.txtNIT_Pro.Size = new System.Drawing.Size(172, 20);
            this.txtNIT_Pro.TabIndex = 65;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(12, 218);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(78, 13);
            this.labelControl11.TabIndex = 63;
            this.labelControl11.Text = "Nota de crédito:";
            // 
            // txtURLNC_Pro
            // 
            this.txtURLNC_Pro.Location = new System.Drawing.Point(96, 215);
            this.txtURLNC_Pro.Name = "txtURLNC_Pro";
            this.txtURLNC_Pro.Size = new System.Drawing.Size(172, 20);
            this.txtURLNC_Pro.TabIndex = 62;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(49, 192);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(41, 13);
            this.labelControl12.TabIndex = 61;
            this.labelControl12.Text = "Factura:";
            // 
            // txtURLFactura_Pro
            // 
            this.txtURLFactura_Pro.Location = new System.Drawing.Point(96, 189);
            this.txtURLFactura_Pro.Name = "txtURLFactura_Pro";
            this.txtURLFactura_Pro.Size = new System.Drawing.Size(172, 20);
            this.txtURLFactura_Pro.TabIndex = 60;
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Location = new System.Drawing.Point(96, 130);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(39, 19);
            this.labelControl10.TabIndex = 55;
            this.labelControl10.Text = "URL's";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(61, 166);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(29, 13);
            this.labelControl2.TabIndex = 53;
            this.labelControl2.Text = "Login:";
            // 
            // txtURLLogin_Pro
            // 
            this.txtURLLogin_Pro.Location = new System.Drawing.Point(96, 163);
            this.txtURLLogin_Pro.Name = "txtURLLogin_Pro";
            this.txtURLLogin_Pro.Size = new System.Drawing.Size(172, 20);
            this.txtURLLogin_Pro.TabIndex = 54;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(30, 63);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Contraseña:";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(50, 37);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(40, 13);
            this.labelControl6.TabIndex = 7;
            this.labelControl6.Text = "Usuario:";
            // 
            // txtContrasena_Pro
            // 
            this.txtContrasena_Pro.Location = new System.Drawing.Point(96, 60);
            this.txtContrasena_Pro.Name = "txtContrasena_Pro";
            this.txtContrasena_Pro.Size = new System.Drawing.Size(172, 20);
            this.txtContrasena_Pro.TabIndex = 52;
            // 
            // txtUsuario_Pro
            // 
            this.txtUsuario_Pro.Location = new System.Drawing.Point(96, 34);
            this.txtUsuario_Pro.Name = "txtUsuario_Pro";
            this.txtUsuario_Pro.Size = new System.Drawing.Size(172, 20);
            this.txtUsuario_Pro.TabIndex = 51;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(8, 244);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(82, 13);
            this.labelControl17.TabIndex = 65;
            this.labelControl17.Text = "Consulta estado:";
            // 
            // txtURLEstado_Dev
            // 
            this.txtURLEstado_Dev.Location = new System.Drawing.Point(96, 241);
            this.txtURLEstado_Dev.Name = "txtURLEstado_Dev";
            this.txtURLEstado_Dev.Size = new System.Drawing.Size(172, 20);
            this.txtURLEstado_Dev.TabIndex = 64;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(8, 244);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(82, 13);
            this.labelControl18.TabIndex = 69;
            this.labelControl18.Text = "Consulta estado:";
            // 
            // txtURLEstado_Pro
            // 
            this.txtURLEstado_Pro.Location = new System.Drawing.Point(96, 241);
            this.txtURLEstado_Pro.Name = "txtURLEstado_Pro";
            this.txtURLEstado_Pro.Size = new System.Drawing.Size(172, 20);
            this.txtURLEstado_Pro.TabIndex = 68;
            // 
            // CoRUAInterfaceSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.ckEnabled);
            this.Name = "CoRUAInterfaceSettingsPropertyPage";
            this.Size = new System.Drawing.Size(746, 630);
            this.Controls.SetChildIndex(this.ckEnabled, 0);
            this.Controls.SetChildIndex(this.groupControl2, 0);
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.groupControl3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpAmbiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQR_Dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNIT_Dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLNC_Dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLFactura_Dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLLogin_Dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContrasena_Dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario_Dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQR_Pro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNIT_Pro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLNC_Pro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLFactura_Pro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLLogin_Pro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContrasena_Pro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario_Pro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLEstado_Dev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURLEstado_Pro.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.RadioGroup grpAmbiente;
        private DevExpress.XtraEditors.CheckEdit ckEnabled;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtURLLogin_Dev;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtContrasena_Dev;
        private DevExpress.XtraEditors.TextEdit txtUsuario_Dev;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtURLLogin_Pro;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtContrasena_Pro;
        private DevExpress.XtraEditors.TextEdit txtUsuario_Pro;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtURLNC_Dev;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtURLFactura_Dev;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtURLNC_Pro;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtURLFactura_Pro;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit txtNIT_Dev;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit txtNIT_Pro;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txtQR_Dev;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit txtQR_Pro;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit txtURLEstado_Dev;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit txtURLEstado_Pro;
    }
}
