namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Uruguay.Sicfe
{
    partial class UySicfeInterfaceSettingsPropertyPage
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
            this.txtAmbiente = new DevExpress.XtraEditors.TextEdit();
            this.lblAmbiente = new DevExpress.XtraEditors.LabelControl();
            this.txtUsuario_Pruebas = new DevExpress.XtraEditors.TextEdit();
            this.lblUsuario_Pruebas = new DevExpress.XtraEditors.LabelControl();
            this.txtContrasena_Pruebas = new DevExpress.XtraEditors.TextEdit();
            this.lblContrasena_Pruebas = new DevExpress.XtraEditors.LabelControl();
            this.txtTenant_Pruebas = new DevExpress.XtraEditors.TextEdit();
            this.lblTenant_Pruebas = new DevExpress.XtraEditors.LabelControl();
            this.txtUsuario_Prod = new DevExpress.XtraEditors.TextEdit();
            this.lblUsuario_Prod = new DevExpress.XtraEditors.LabelControl();
            this.txtContrasena_Prod = new DevExpress.XtraEditors.TextEdit();
            this.lblContrasena_Prod = new DevExpress.XtraEditors.LabelControl();
            this.txtTenant_Prod = new DevExpress.XtraEditors.TextEdit();
            this.lblTenant_Prod = new DevExpress.XtraEditors.LabelControl();
            this.txtRUCEmisor = new DevExpress.XtraEditors.TextEdit();
            this.lblRUCEmisor = new DevExpress.XtraEditors.LabelControl();
            this.txtRznSoc = new DevExpress.XtraEditors.TextEdit();
            this.lblRznSoc = new DevExpress.XtraEditors.LabelControl();
            this.txtNomComercial = new DevExpress.XtraEditors.TextEdit();
            this.lblNomComercial = new DevExpress.XtraEditors.LabelControl();
            this.txtTelefono = new DevExpress.XtraEditors.TextEdit();
            this.lblTelefono = new DevExpress.XtraEditors.LabelControl();
            this.txtCorreoEmisor = new DevExpress.XtraEditors.TextEdit();
            this.lblCorreoEmisor = new DevExpress.XtraEditors.LabelControl();
            this.txtEmiSucursal = new DevExpress.XtraEditors.TextEdit();
            this.lblEmiSucursal = new DevExpress.XtraEditors.LabelControl();
            this.txtCdgDGISucur = new DevExpress.XtraEditors.TextEdit();
            this.lblCdgDGISucur = new DevExpress.XtraEditors.LabelControl();
            this.txtDomFiscal = new DevExpress.XtraEditors.TextEdit();
            this.lblDomFiscal = new DevExpress.XtraEditors.LabelControl();
            this.txtCiudad = new DevExpress.XtraEditors.TextEdit();
            this.lblCiudad = new DevExpress.XtraEditors.LabelControl();
            this.txtDepartamento = new DevExpress.XtraEditors.TextEdit();
            this.lblDepartamento = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmbiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario_Pruebas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContrasena_Pruebas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenant_Pruebas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario_Prod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContrasena_Prod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenant_Prod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRUCEmisor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRznSoc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNomComercial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefono.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorreoEmisor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmiSucursal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCdgDGISucur.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomFiscal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCiudad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartamento.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAmbiente
            // 
            this.lblAmbiente.Location = new System.Drawing.Point(20, 23);
            this.lblAmbiente.Name = "lblAmbiente";
            this.lblAmbiente.Size = new System.Drawing.Size(190, 13);
            this.lblAmbiente.TabIndex = 0;
            this.lblAmbiente.Text = "Ambiente";
            // 
            // txtAmbiente
            // 
            this.txtAmbiente.Location = new System.Drawing.Point(220, 20);
            this.txtAmbiente.Name = "txtAmbiente";
            this.txtAmbiente.Size = new System.Drawing.Size(300, 20);
            this.txtAmbiente.TabIndex = 1;
            // 
            // lblUsuario_Pruebas
            // 
            this.lblUsuario_Pruebas.Location = new System.Drawing.Point(20, 49);
            this.lblUsuario_Pruebas.Name = "lblUsuario_Pruebas";
            this.lblUsuario_Pruebas.Size = new System.Drawing.Size(190, 13);
            this.lblUsuario_Pruebas.TabIndex = 2;
            this.lblUsuario_Pruebas.Text = "Usuario (pruebas)";
            // 
            // txtUsuario_Pruebas
            // 
            this.txtUsuario_Pruebas.Location = new System.Drawing.Point(220, 46);
            this.txtUsuario_Pruebas.Name = "txtUsuario_Pruebas";
            this.txtUsuario_Pruebas.Size = new System.Drawing.Size(300, 20);
            this.txtUsuario_Pruebas.TabIndex = 3;
            // 
            // lblContrasena_Pruebas
            // 
            this.lblContrasena_Pruebas.Location = new System.Drawing.Point(20, 75);
            this.lblContrasena_Pruebas.Name = "lblContrasena_Pruebas";
            this.lblContrasena_Pruebas.Size = new System.Drawing.Size(190, 13);
            this.lblContrasena_Pruebas.TabIndex = 4;
            this.lblContrasena_Pruebas.Text = "Contrasena (pruebas)";
            // 
            // txtContrasena_Pruebas
            // 
            this.txtContrasena_Pruebas.Location = new System.Drawing.Point(220, 72);
            this.txtContrasena_Pruebas.Name = "txtContrasena_Pruebas";
            this.txtContrasena_Pruebas.Properties.PasswordChar = '*';
            this.txtContrasena_Pruebas.Size = new System.Drawing.Size(300, 20);
            this.txtContrasena_Pruebas.TabIndex = 5;
            // 
            // lblTenant_Pruebas
            // 
            this.lblTenant_Pruebas.Location = new System.Drawing.Point(20, 101);
            this.lblTenant_Pruebas.Name = "lblTenant_Pruebas";
            this.lblTenant_Pruebas.Size = new System.Drawing.Size(190, 13);
            this.lblTenant_Pruebas.TabIndex = 6;
            this.lblTenant_Pruebas.Text = "Tenant (pruebas)";
            // 
            // txtTenant_Pruebas
            // 
            this.txtTenant_Pruebas.Location = new System.Drawing.Point(220, 98);
            this.txtTenant_Pruebas.Name = "txtTenant_Pruebas";
            this.txtTenant_Pruebas.Size = new System.Drawing.Size(300, 20);
            this.txtTenant_Pruebas.TabIndex = 7;
            // 
            // lblUsuario_Prod
            // 
            this.lblUsuario_Prod.Location = new System.Drawing.Point(20, 127);
            this.lblUsuario_Prod.Name = "lblUsuario_Prod";
            this.lblUsuario_Prod.Size = new System.Drawing.Size(190, 13);
            this.lblUsuario_Prod.TabIndex = 8;
            this.lblUsuario_Prod.Text = "Usuario (produccion)";
            // 
            // txtUsuario_Prod
            // 
            this.txtUsuario_Prod.Location = new System.Drawing.Point(220, 124);
            this.txtUsuario_Prod.Name = "txtUsuario_Prod";
            this.txtUsuario_Prod.Size = new System.Drawing.Size(300, 20);
            this.txtUsuario_Prod.TabIndex = 9;
            // 
            // lblContrasena_Prod
            // 
            this.lblContrasena_Prod.Location = new System.Drawing.Point(20, 153);
            this.lblContrasena_Prod.Name = "lblContrasena_Prod";
            this.lblContrasena_Prod.Size = new System.Drawing.Size(190, 13);
            this.lblContrasena_Prod.TabIndex = 10;
            this.lblContrasena_Prod.Text = "Contrasena (produccion)";
            // 
            // txtContrasena_Prod
            // 
            this.txtContrasena_Prod.Location = new System.Drawing.Point(220, 150);
            this.txtContrasena_Prod.Name = "txtContrasena_Prod";
            this.txtContrasena_Prod.Properties.PasswordChar = '*';
            this.txtContrasena_Prod.Size = new System.Drawing.Size(300, 20);
            this.txtContrasena_Prod.TabIndex = 11;
            // 
            // lblTenant_Prod
            // 
            this.lblTenant_Prod.Location = new System.Drawing.Point(20, 179);
            this.lblTenant_Prod.Name = "lblTenant_Prod";
            this.lblTenant_Prod.Size = new System.Drawing.Size(190, 13);
            this.lblTenant_Prod.TabIndex = 12;
            this.lblTenant_Prod.Text = "Tenant (produccion)";
            // 
            // txtTenant_Prod
            // 
            this.txtTenant_Prod.Location = new System.Drawing.Point(220, 176);
            this.txtTenant_Prod.Name = "txtTenant_Prod";
            this.txtTenant_Prod.Size = new System.Drawing.Size(300, 20);
            this.txtTenant_Prod.TabIndex = 13;
            // 
            // lblRUCEmisor
            // 
            this.lblRUCEmisor.Location = new System.Drawing.Point(20, 205);
            this.lblRUCEmisor.Name = "lblRUCEmisor";
            this.lblRUCEmisor.Size = new System.Drawing.Size(190, 13);
            this.lblRUCEmisor.TabIndex = 14;
            this.lblRUCEmisor.Text = "RUC emisor";
            // 
            // txtRUCEmisor
            // 
            this.txtRUCEmisor.Location = new System.Drawing.Point(220, 202);
            this.txtRUCEmisor.Name = "txtRUCEmisor";
            this.txtRUCEmisor.Size = new System.Drawing.Size(300, 20);
            this.txtRUCEmisor.TabIndex = 15;
            // 
            // lblRznSoc
            // 
            this.lblRznSoc.Location = new System.Drawing.Point(20, 231);
            this.lblRznSoc.Name = "lblRznSoc";
            this.lblRznSoc.Size = new System.Drawing.Size(190, 13);
            this.lblRznSoc.TabIndex = 16;
            this.lblRznSoc.Text = "Razon social";
            // 
            // txtRznSoc
            // 
            this.txtRznSoc.Location = new System.Drawing.Point(220, 228);
            this.txtRznSoc.Name = "txtRznSoc";
            this.txtRznSoc.Size = new System.Drawing.Size(300, 20);
            this.txtRznSoc.TabIndex = 17;
            // 
            // lblNomComercial
            // 
            this.lblNomComercial.Location = new System.Drawing.Point(20, 257);
            this.lblNomComercial.Name = "lblNomComercial";
            this.lblNomComercial.Size = new System.Drawing.Size(190, 13);
            this.lblNomComercial.TabIndex = 18;
            this.lblNomComercial.Text = "Nombre comercial";
            // 
            // txtNomComercial
            // 
            this.txtNomComercial.Location = new System.Drawing.Point(220, 254);
            this.txtNomComercial.Name = "txtNomComercial";
            this.txtNomComercial.Size = new System.Drawing.Size(300, 20);
            this.txtNomComercial.TabIndex = 19;
            // 
            // lblTelefono
            // 
            this.lblTelefono.Location = new System.Drawing.Point(20, 283);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Size = new System.Drawing.Size(190, 13);
            this.lblTelefono.TabIndex = 20;
            this.lblTelefono.Text = "Telefono";
            // 
            // txtTelefono
            // 
            this.txtTelefono.Location = new System.Drawing.Point(220, 280);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(300, 20);
            this.txtTelefono.TabIndex = 21;
            // 
            // lblCorreoEmisor
            // 
            this.lblCorreoEmisor.Location = new System.Drawing.Point(20, 309);
            this.lblCorreoEmisor.Name = "lblCorreoEmisor";
            this.lblCorreoEmisor.Size = new System.Drawing.Size(190, 13);
            this.lblCorreoEmisor.TabIndex = 22;
            this.lblCorreoEmisor.Text = "Correo emisor";
            // 
            // txtCorreoEmisor
            // 
            this.txtCorreoEmisor.Location = new System.Drawing.Point(220, 306);
            this.txtCorreoEmisor.Name = "txtCorreoEmisor";
            this.txtCorreoEmisor.Size = new System.Drawing.Size(300, 20);
            this.txtCorreoEmisor.TabIndex = 23;
            // 
            // lblEmiSucursal
            // 
            this.lblEmiSucursal.Location = new System.Drawing.Point(20, 335);
            this.lblEmiSucursal.Name = "lblEmiSucursal";
            this.lblEmiSucursal.Size = new System.Drawing.Size(190, 13);
            this.lblEmiSucursal.TabIndex = 24;
            this.lblEmiSucursal.Text = "Sucursal";
            // 
            // txtEmiSucursal
            // 
            this.txtEmiSucursal.Location = new System.Drawing.Point(220, 332);
            this.txtEmiSucursal.Name = "txtEmiSucursal";
            this.txtEmiSucursal.Size = new System.Drawing.Size(300, 20);
            this.txtEmiSucursal.TabIndex = 25;
            // 
            // lblCdgDGISucur
            // 
            this.lblCdgDGISucur.Location = new System.Drawing.Point(20, 361);
            this.lblCdgDGISucur.Name = "lblCdgDGISucur";
            this.lblCdgDGISucur.Size = new System.Drawing.Size(190, 13);
            this.lblCdgDGISucur.TabIndex = 26;
            this.lblCdgDGISucur.Text = "Codigo DGI sucursal";
            // 
            // txtCdgDGISucur
            // 
            this.txtCdgDGISucur.Location = new System.Drawing.Point(220, 358);
            this.txtCdgDGISucur.Name = "txtCdgDGISucur";
            this.txtCdgDGISucur.Size = new System.Drawing.Size(300, 20);
            this.txtCdgDGISucur.TabIndex = 27;
            // 
            // lblDomFiscal
            // 
            this.lblDomFiscal.Location = new System.Drawing.Point(20, 387);
            this.lblDomFiscal.Name = "lblDomFiscal";
            this.lblDomFiscal.Size = new System.Drawing.Size(190, 13);
            this.lblDomFiscal.TabIndex = 28;
            this.lblDomFiscal.Text = "Domicilio fiscal";
            // 
            // txtDomFiscal
            // 
            this.txtDomFiscal.Location = new System.Drawing.Point(220, 384);
            this.txtDomFiscal.Name = "txtDomFiscal";
            this.txtDomFiscal.Size = new System.Drawing.Size(300, 20);
            this.txtDomFiscal.TabIndex = 29;
            // 
            // lblCiudad
            // 
            this.lblCiudad.Location = new System.Drawing.Point(20, 413);
            this.lblCiudad.Name = "lblCiudad";
            this.lblCiudad.Size = new System.Drawing.Size(190, 13);
            this.lblCiudad.TabIndex = 30;
            this.lblCiudad.Text = "Ciudad";
            // 
            // txtCiudad
            // 
            this.txtCiudad.Location = new System.Drawing.Point(220, 410);
            this.txtCiudad.Name = "txtCiudad";
            this.txtCiudad.Size = new System.Drawing.Size(300, 20);
            this.txtCiudad.TabIndex = 31;
            // 
            // lblDepartamento
            // 
            this.lblDepartamento.Location = new System.Drawing.Point(20, 439);
            this.lblDepartamento.Name = "lblDepartamento";
            this.lblDepartamento.Size = new System.Drawing.Size(190, 13);
            this.lblDepartamento.TabIndex = 32;
            this.lblDepartamento.Text = "Departamento";
            // 
            // txtDepartamento
            // 
            this.txtDepartamento.Location = new System.Drawing.Point(220, 436);
            this.txtDepartamento.Name = "txtDepartamento";
            this.txtDepartamento.Size = new System.Drawing.Size(300, 20);
            this.txtDepartamento.TabIndex = 33;
            // 
            // UySicfeInterfaceSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lblAmbiente);
            this.Controls.Add(this.txtAmbiente);
            this.Controls.Add(this.lblUsuario_Pruebas);
            this.Controls.Add(this.txtUsuario_Pruebas);
            this.Controls.Add(this.lblContrasena_Pruebas);
            this.Controls.Add(this.txtContrasena_Pruebas);
            this.Controls.Add(this.lblTenant_Pruebas);
            this.Controls.Add(this.txtTenant_Pruebas);
            this.Controls.Add(this.lblUsuario_Prod);
            this.Controls.Add(this.txtUsuario_Prod);
            this.Controls.Add(this.lblContrasena_Prod);
            this.Controls.Add(this.txtContrasena_Prod);
            this.Controls.Add(this.lblTenant_Prod);
            this.Controls.Add(this.txtTenant_Prod);
            this.Controls.Add(this.lblRUCEmisor);
            this.Controls.Add(this.txtRUCEmisor);
            this.Controls.Add(this.lblRznSoc);
            this.Controls.Add(this.txtRznSoc);
            this.Controls.Add(this.lblNomComercial);
            this.Controls.Add(this.txtNomComercial);
            this.Controls.Add(this.lblTelefono);
            this.Controls.Add(this.txtTelefono);
            this.Controls.Add(this.lblCorreoEmisor);
            this.Controls.Add(this.txtCorreoEmisor);
            this.Controls.Add(this.lblEmiSucursal);
            this.Controls.Add(this.txtEmiSucursal);
            this.Controls.Add(this.lblCdgDGISucur);
            this.Controls.Add(this.txtCdgDGISucur);
            this.Controls.Add(this.lblDomFiscal);
            this.Controls.Add(this.txtDomFiscal);
            this.Controls.Add(this.lblCiudad);
            this.Controls.Add(this.txtCiudad);
            this.Controls.Add(this.lblDepartamento);
            this.Controls.Add(this.txtDepartamento);
            this.Name = "UySicfeInterfaceSettingsPropertyPage";
            this.Size = new System.Drawing.Size(560, 482);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmbiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario_Pruebas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContrasena_Pruebas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenant_Pruebas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario_Prod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContrasena_Prod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenant_Prod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRUCEmisor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRznSoc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNomComercial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefono.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorreoEmisor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmiSucursal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCdgDGISucur.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomFiscal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCiudad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartamento.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtAmbiente;
        private DevExpress.XtraEditors.LabelControl lblAmbiente;
        private DevExpress.XtraEditors.TextEdit txtUsuario_Pruebas;
        private DevExpress.XtraEditors.LabelControl lblUsuario_Pruebas;
        private DevExpress.XtraEditors.TextEdit txtContrasena_Pruebas;
        private DevExpress.XtraEditors.LabelControl lblContrasena_Pruebas;
        private DevExpress.XtraEditors.TextEdit txtTenant_Pruebas;
        private DevExpress.XtraEditors.LabelControl lblTenant_Pruebas;
        private DevExpress.XtraEditors.TextEdit txtUsuario_Prod;
        private DevExpress.XtraEditors.LabelControl lblUsuario_Prod;
        private DevExpress.XtraEditors.TextEdit txtContrasena_Prod;
        private DevExpress.XtraEditors.LabelControl lblContrasena_Prod;
        private DevExpress.XtraEditors.TextEdit txtTenant_Prod;
        private DevExpress.XtraEditors.LabelControl lblTenant_Prod;
        private DevExpress.XtraEditors.TextEdit txtRUCEmisor;
        private DevExpress.XtraEditors.LabelControl lblRUCEmisor;
        private DevExpress.XtraEditors.TextEdit txtRznSoc;
        private DevExpress.XtraEditors.LabelControl lblRznSoc;
        private DevExpress.XtraEditors.TextEdit txtNomComercial;
        private DevExpress.XtraEditors.LabelControl lblNomComercial;
        private DevExpress.XtraEditors.TextEdit txtTelefono;
        private DevExpress.XtraEditors.LabelControl lblTelefono;
        private DevExpress.XtraEditors.TextEdit txtCorreoEmisor;
        private DevExpress.XtraEditors.LabelControl lblCorreoEmisor;
        private DevExpress.XtraEditors.TextEdit txtEmiSucursal;
        private DevExpress.XtraEditors.LabelControl lblEmiSucursal;
        private DevExpress.XtraEditors.TextEdit txtCdgDGISucur;
        private DevExpress.XtraEditors.LabelControl lblCdgDGISucur;
        private DevExpress.XtraEditors.TextEdit txtDomFiscal;
        private DevExpress.XtraEditors.LabelControl lblDomFiscal;
        private DevExpress.XtraEditors.TextEdit txtCiudad;
        private DevExpress.XtraEditors.LabelControl lblCiudad;
        private DevExpress.XtraEditors.TextEdit txtDepartamento;
        private DevExpress.XtraEditors.LabelControl lblDepartamento;
    }
}
