namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.MallInterfaces
{
    partial class SAPUltraMallInterfaceSettingsPropertyPage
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
            this.txtPOSdev = new DevExpress.XtraEditors.TextEdit();
            this.lblPOSdev = new DevExpress.XtraEditors.LabelControl();
            this.txtUserdev = new DevExpress.XtraEditors.TextEdit();
            this.lblUserdev = new DevExpress.XtraEditors.LabelControl();
            this.txtPassdev = new DevExpress.XtraEditors.TextEdit();
            this.lblPassdev = new DevExpress.XtraEditors.LabelControl();
            this.txtPOSpro = new DevExpress.XtraEditors.TextEdit();
            this.lblPOSpro = new DevExpress.XtraEditors.LabelControl();
            this.txtUserpro = new DevExpress.XtraEditors.TextEdit();
            this.lblUserpro = new DevExpress.XtraEditors.LabelControl();
            this.txtPasspro = new DevExpress.XtraEditors.TextEdit();
            this.lblPasspro = new DevExpress.XtraEditors.LabelControl();
            this.ckGiftCardUltraEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.txtVtolPOS = new DevExpress.XtraEditors.TextEdit();
            this.lblVtolPOS = new DevExpress.XtraEditors.LabelControl();
            this.txtVtolAmbiente = new DevExpress.XtraEditors.TextEdit();
            this.lblVtolAmbiente = new DevExpress.XtraEditors.LabelControl();
            this.txtVtolHostProd = new DevExpress.XtraEditors.TextEdit();
            this.lblVtolHostProd = new DevExpress.XtraEditors.LabelControl();
            this.txtVtolHostCalidad = new DevExpress.XtraEditors.TextEdit();
            this.lblVtolHostCalidad = new DevExpress.XtraEditors.LabelControl();
            this.txtVtolPuerto = new DevExpress.XtraEditors.TextEdit();
            this.lblVtolPuerto = new DevExpress.XtraEditors.LabelControl();
            this.txtVtolCompTimeout = new DevExpress.XtraEditors.TextEdit();
            this.lblVtolCompTimeout = new DevExpress.XtraEditors.LabelControl();
            this.txtVtolResTimeout = new DevExpress.XtraEditors.TextEdit();
            this.lblVtolResTimeout = new DevExpress.XtraEditors.LabelControl();
            this.txtVtolApiPiorpi = new DevExpress.XtraEditors.TextEdit();
            this.lblVtolApiPiorpi = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmbiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPOSdev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserdev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassdev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPOSpro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserpro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasspro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckGiftCardUltraEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVtolPOS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVtolAmbiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVtolHostProd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVtolHostCalidad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVtolPuerto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVtolCompTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVtolResTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVtolApiPiorpi.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckEnabled
            // 
            this.ckEnabled.Location = new System.Drawing.Point(20, 20);
            this.ckEnabled.Name = "ckEnabled";
            this.ckEnabled.Properties.Caption = "SAP interface enabled";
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
            // lblPOSdev
            // 
            this.lblPOSdev.Location = new System.Drawing.Point(20, 75);
            this.lblPOSdev.Name = "lblPOSdev";
            this.lblPOSdev.Size = new System.Drawing.Size(190, 13);
            this.lblPOSdev.TabIndex = 3;
            this.lblPOSdev.Text = "POS (pruebas)";
            // 
            // txtPOSdev
            // 
            this.txtPOSdev.Location = new System.Drawing.Point(220, 72);
            this.txtPOSdev.Name = "txtPOSdev";
            this.txtPOSdev.Size = new System.Drawing.Size(300, 20);
            this.txtPOSdev.TabIndex = 4;
            // 
            // lblUserdev
            // 
            this.lblUserdev.Location = new System.Drawing.Point(20, 101);
            this.lblUserdev.Name = "lblUserdev";
            this.lblUserdev.Size = new System.Drawing.Size(190, 13);
            this.lblUserdev.TabIndex = 5;
            this.lblUserdev.Text = "Usuario (pruebas)";
            // 
            // txtUserdev
            // 
            this.txtUserdev.Location = new System.Drawing.Point(220, 98);
            this.txtUserdev.Name = "txtUserdev";
            this.txtUserdev.Size = new System.Drawing.Size(300, 20);
            this.txtUserdev.TabIndex = 6;
            // 
            // lblPassdev
            // 
            this.lblPassdev.Location = new System.Drawing.Point(20, 127);
            this.lblPassdev.Name = "lblPassdev";
            this.lblPassdev.Size = new System.Drawing.Size(190, 13);
            this.lblPassdev.TabIndex = 7;
            this.lblPassdev.Text = "Contrasena (pruebas)";
            // 
            // txtPassdev
            // 
            this.txtPassdev.Location = new System.Drawing.Point(220, 124);
            this.txtPassdev.Name = "txtPassdev";
            this.txtPassdev.Properties.PasswordChar = '*';
            this.txtPassdev.Size = new System.Drawing.Size(300, 20);
            this.txtPassdev.TabIndex = 8;
            // 
            // lblPOSpro
            // 
            this.lblPOSpro.Location = new System.Drawing.Point(20, 153);
            this.lblPOSpro.Name = "lblPOSpro";
            this.lblPOSpro.Size = new System.Drawing.Size(190, 13);
            this.lblPOSpro.TabIndex = 9;
            this.lblPOSpro.Text = "POS (produccion)";
            // 
            // txtPOSpro
            // 
            this.txtPOSpro.Location = new System.Drawing.Point(220, 150);
            this.txtPOSpro.Name = "txtPOSpro";
            this.txtPOSpro.Size = new System.Drawing.Size(300, 20);
            this.txtPOSpro.TabIndex = 10;
            // 
            // lblUserpro
            // 
            this.lblUserpro.Location = new System.Drawing.Point(20, 179);
            this.lblUserpro.Name = "lblUserpro";
            this.lblUserpro.Size = new System.Drawing.Size(190, 13);
            this.lblUserpro.TabIndex = 11;
            this.lblUserpro.Text = "Usuario (produccion)";
            // 
            // txtUserpro
            // 
            this.txtUserpro.Location = new System.Drawing.Point(220, 176);
            this.txtUserpro.Name = "txtUserpro";
            this.txtUserpro.Size = new System.Drawing.Size(300, 20);
            this.txtUserpro.TabIndex = 12;
            // 
            // lblPasspro
            // 
            this.lblPasspro.Location = new System.Drawing.Point(20, 205);
            this.lblPasspro.Name = "lblPasspro";
            this.lblPasspro.Size = new System.Drawing.Size(190, 13);
            this.lblPasspro.TabIndex = 13;
            this.lblPasspro.Text = "Contrasena (produccion)";
            // 
            // txtPasspro
            // 
            this.txtPasspro.Location = new System.Drawing.Point(220, 202);
            this.txtPasspro.Name = "txtPasspro";
            this.txtPasspro.Properties.PasswordChar = '*';
            this.txtPasspro.Size = new System.Drawing.Size(300, 20);
            this.txtPasspro.TabIndex = 14;
            // 
            // ckGiftCardUltraEnabled
            // 
            this.ckGiftCardUltraEnabled.Location = new System.Drawing.Point(20, 228);
            this.ckGiftCardUltraEnabled.Name = "ckGiftCardUltraEnabled";
            this.ckGiftCardUltraEnabled.Properties.Caption = "Vtol gift cards enabled";
            this.ckGiftCardUltraEnabled.Size = new System.Drawing.Size(420, 20);
            this.ckGiftCardUltraEnabled.TabIndex = 15;
            // 
            // lblVtolPOS
            // 
            this.lblVtolPOS.Location = new System.Drawing.Point(20, 257);
            this.lblVtolPOS.Name = "lblVtolPOS";
            this.lblVtolPOS.Size = new System.Drawing.Size(190, 13);
            this.lblVtolPOS.TabIndex = 16;
            this.lblVtolPOS.Text = "Vtol POS";
            // 
            // txtVtolPOS
            // 
            this.txtVtolPOS.Location = new System.Drawing.Point(220, 254);
            this.txtVtolPOS.Name = "txtVtolPOS";
            this.txtVtolPOS.Size = new System.Drawing.Size(300, 20);
            this.txtVtolPOS.TabIndex = 17;
            // 
            // lblVtolAmbiente
            // 
            this.lblVtolAmbiente.Location = new System.Drawing.Point(20, 283);
            this.lblVtolAmbiente.Name = "lblVtolAmbiente";
            this.lblVtolAmbiente.Size = new System.Drawing.Size(190, 13);
            this.lblVtolAmbiente.TabIndex = 18;
            this.lblVtolAmbiente.Text = "Vtol ambiente";
            // 
            // txtVtolAmbiente
            // 
            this.txtVtolAmbiente.Location = new System.Drawing.Point(220, 280);
            this.txtVtolAmbiente.Name = "txtVtolAmbiente";
            this.txtVtolAmbiente.Size = new System.Drawing.Size(300, 20);
            this.txtVtolAmbiente.TabIndex = 19;
            // 
            // lblVtolHostProd
            // 
            this.lblVtolHostProd.Location = new System.Drawing.Point(20, 309);
            this.lblVtolHostProd.Name = "lblVtolHostProd";
            this.lblVtolHostProd.Size = new System.Drawing.Size(190, 13);
            this.lblVtolHostProd.TabIndex = 20;
            this.lblVtolHostProd.Text = "Vtol host (produccion)";
            // 
            // txtVtolHostProd
            // 
            this.txtVtolHostProd.Location = new System.Drawing.Point(220, 306);
            this.txtVtolHostProd.Name = "txtVtolHostProd";
            this.txtVtolHostProd.Size = new System.Drawing.Size(300, 20);
            this.txtVtolHostProd.TabIndex = 21;
            // 
            // lblVtolHostCalidad
            // 
            this.lblVtolHostCalidad.Location = new System.Drawing.Point(20, 335);
            this.lblVtolHostCalidad.Name = "lblVtolHostCalidad";
            this.lblVtolHostCalidad.Size = new System.Drawing.Size(190, 13);
            this.lblVtolHostCalidad.TabIndex = 22;
            this.lblVtolHostCalidad.Text = "Vtol host (calidad)";
            // 
            // txtVtolHostCalidad
            // 
            this.txtVtolHostCalidad.Location = new System.Drawing.Point(220, 332);
            this.txtVtolHostCalidad.Name = "txtVtolHostCalidad";
            this.txtVtolHostCalidad.Size = new System.Drawing.Size(300, 20);
            this.txtVtolHostCalidad.TabIndex = 23;
            // 
            // lblVtolPuerto
            // 
            this.lblVtolPuerto.Location = new System.Drawing.Point(20, 361);
            this.lblVtolPuerto.Name = "lblVtolPuerto";
            this.lblVtolPuerto.Size = new System.Drawing.Size(190, 13);
            this.lblVtolPuerto.TabIndex = 24;
            this.lblVtolPuerto.Text = "Vtol puerto";
            // 
            // txtVtolPuerto
            // 
            this.txtVtolPuerto.Location = new System.Drawing.Point(220, 358);
            this.txtVtolPuerto.Name = "txtVtolPuerto";
            this.txtVtolPuerto.Size = new System.Drawing.Size(300, 20);
            this.txtVtolPuerto.TabIndex = 25;
            // 
            // lblVtolCompTimeout
            // 
            this.lblVtolCompTimeout.Location = new System.Drawing.Point(20, 387);
            this.lblVtolCompTimeout.Name = "lblVtolCompTimeout";
            this.lblVtolCompTimeout.Size = new System.Drawing.Size(190, 13);
            this.lblVtolCompTimeout.TabIndex = 26;
            this.lblVtolCompTimeout.Text = "Vtol timeout de comunicacion";
            // 
            // txtVtolCompTimeout
            // 
            this.txtVtolCompTimeout.Location = new System.Drawing.Point(220, 384);
            this.txtVtolCompTimeout.Name = "txtVtolCompTimeout";
            this.txtVtolCompTimeout.Size = new System.Drawing.Size(300, 20);
            this.txtVtolCompTimeout.TabIndex = 27;
            // 
            // lblVtolResTimeout
            // 
            this.lblVtolResTimeout.Location = new System.Drawing.Point(20, 413);
            this.lblVtolResTimeout.Name = "lblVtolResTimeout";
            this.lblVtolResTimeout.Size = new System.Drawing.Size(190, 13);
            this.lblVtolResTimeout.TabIndex = 28;
            this.lblVtolResTimeout.Text = "Vtol timeout de respuesta";
            // 
            // txtVtolResTimeout
            // 
            this.txtVtolResTimeout.Location = new System.Drawing.Point(220, 410);
            this.txtVtolResTimeout.Name = "txtVtolResTimeout";
            this.txtVtolResTimeout.Size = new System.Drawing.Size(300, 20);
            this.txtVtolResTimeout.TabIndex = 29;
            // 
            // lblVtolApiPiorpi
            // 
            this.lblVtolApiPiorpi.Location = new System.Drawing.Point(20, 439);
            this.lblVtolApiPiorpi.Name = "lblVtolApiPiorpi";
            this.lblVtolApiPiorpi.Size = new System.Drawing.Size(190, 13);
            this.lblVtolApiPiorpi.TabIndex = 30;
            this.lblVtolApiPiorpi.Text = "Vtol API piorpi";
            // 
            // txtVtolApiPiorpi
            // 
            this.txtVtolApiPiorpi.Location = new System.Drawing.Point(220, 436);
            this.txtVtolApiPiorpi.Name = "txtVtolApiPiorpi";
            this.txtVtolApiPiorpi.Size = new System.Drawing.Size(300, 20);
            this.txtVtolApiPiorpi.TabIndex = 31;
            // 
            // SAPUltraMallInterfaceSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ckEnabled);
            this.Controls.Add(this.lblAmbiente);
            this.Controls.Add(this.txtAmbiente);
            this.Controls.Add(this.lblPOSdev);
            this.Controls.Add(this.txtPOSdev);
            this.Controls.Add(this.lblUserdev);
            this.Controls.Add(this.txtUserdev);
            this.Controls.Add(this.lblPassdev);
            this.Controls.Add(this.txtPassdev);
            this.Controls.Add(this.lblPOSpro);
            this.Controls.Add(this.txtPOSpro);
            this.Controls.Add(this.lblUserpro);
            this.Controls.Add(this.txtUserpro);
            this.Controls.Add(this.lblPasspro);
            this.Controls.Add(this.txtPasspro);
            this.Controls.Add(this.ckGiftCardUltraEnabled);
            this.Controls.Add(this.lblVtolPOS);
            this.Controls.Add(this.txtVtolPOS);
            this.Controls.Add(this.lblVtolAmbiente);
            this.Controls.Add(this.txtVtolAmbiente);
            this.Controls.Add(this.lblVtolHostProd);
            this.Controls.Add(this.txtVtolHostProd);
            this.Controls.Add(this.lblVtolHostCalidad);
            this.Controls.Add(this.txtVtolHostCalidad);
            this.Controls.Add(this.lblVtolPuerto);
            this.Controls.Add(this.txtVtolPuerto);
            this.Controls.Add(this.lblVtolCompTimeout);
            this.Controls.Add(this.txtVtolCompTimeout);
            this.Controls.Add(this.lblVtolResTimeout);
            this.Controls.Add(this.txtVtolResTimeout);
            this.Controls.Add(this.lblVtolApiPiorpi);
            this.Controls.Add(this.txtVtolApiPiorpi);
            this.Name = "SAPUltraMallInterfaceSettingsPropertyPage";
            this.Size = new System.Drawing.Size(560, 482);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmbiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPOSdev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserdev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassdev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPOSpro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserpro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasspro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckGiftCardUltraEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVtolPOS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVtolAmbiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVtolHostProd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVtolHostCalidad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVtolPuerto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVtolCompTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVtolResTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVtolApiPiorpi.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckEnabled;
        private DevExpress.XtraEditors.TextEdit txtAmbiente;
        private DevExpress.XtraEditors.LabelControl lblAmbiente;
        private DevExpress.XtraEditors.TextEdit txtPOSdev;
        private DevExpress.XtraEditors.LabelControl lblPOSdev;
        private DevExpress.XtraEditors.TextEdit txtUserdev;
        private DevExpress.XtraEditors.LabelControl lblUserdev;
        private DevExpress.XtraEditors.TextEdit txtPassdev;
        private DevExpress.XtraEditors.LabelControl lblPassdev;
        private DevExpress.XtraEditors.TextEdit txtPOSpro;
        private DevExpress.XtraEditors.LabelControl lblPOSpro;
        private DevExpress.XtraEditors.TextEdit txtUserpro;
        private DevExpress.XtraEditors.LabelControl lblUserpro;
        private DevExpress.XtraEditors.TextEdit txtPasspro;
        private DevExpress.XtraEditors.LabelControl lblPasspro;
        private DevExpress.XtraEditors.CheckEdit ckGiftCardUltraEnabled;
        private DevExpress.XtraEditors.TextEdit txtVtolPOS;
        private DevExpress.XtraEditors.LabelControl lblVtolPOS;
        private DevExpress.XtraEditors.TextEdit txtVtolAmbiente;
        private DevExpress.XtraEditors.LabelControl lblVtolAmbiente;
        private DevExpress.XtraEditors.TextEdit txtVtolHostProd;
        private DevExpress.XtraEditors.LabelControl lblVtolHostProd;
        private DevExpress.XtraEditors.TextEdit txtVtolHostCalidad;
        private DevExpress.XtraEditors.LabelControl lblVtolHostCalidad;
        private DevExpress.XtraEditors.TextEdit txtVtolPuerto;
        private DevExpress.XtraEditors.LabelControl lblVtolPuerto;
        private DevExpress.XtraEditors.TextEdit txtVtolCompTimeout;
        private DevExpress.XtraEditors.LabelControl lblVtolCompTimeout;
        private DevExpress.XtraEditors.TextEdit txtVtolResTimeout;
        private DevExpress.XtraEditors.LabelControl lblVtolResTimeout;
        private DevExpress.XtraEditors.TextEdit txtVtolApiPiorpi;
        private DevExpress.XtraEditors.LabelControl lblVtolApiPiorpi;
    }
}
