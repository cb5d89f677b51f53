namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Chile.AlreVan
{
    partial class ClAlreVanInterfaceSettingsPropertyPage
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
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCiudadOrigen = new DevExpress.XtraEditors.TextEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.txtCmnaOrigen = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtGiroEmis = new DevExpress.XtraEditors.TextEdit();
            this.txtActeco = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtRUTEmisor = new DevExpress.XtraEditors.TextEdit();
            this.txtRznSoc = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDirOrigen = new DevExpress.XtraEditors.MemoEdit();
            this.ckVentaDevolAllowed = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSucursal = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCiudadOrigen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCmnaOrigen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiroEmis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActeco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRUTEmisor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRznSoc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDirOrigen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckVentaDevolAllowed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Location = new System.Drawing.Point(0, 407);
            this.panelControl2.Size = new System.Drawing.Size(735, 56);
            // 
            // ckEnabled
            // 
            this.ckEnabled.Location = new System.Drawing.Point(39, 24);
            this.ckEnabled.Name = "ckEnabled";
            this.ckEnabled.Properties.Caption = "Enabled";
            this.ckEnabled.Size = new System.Drawing.Size(75, 19);
            this.ckEnabled.TabIndex = 51;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.label1);
            this.groupControl2.Controls.Add(this.txtSucursal);
            this.groupControl2.Controls.Add(this.label9);
            this.groupControl2.Controls.Add(this.txtCiudadOrigen);
            this.groupControl2.Controls.Add(this.label11);
            this.groupControl2.Controls.Add(this.txtCmnaOrigen);
            this.groupControl2.Controls.Add(this.label12);
            this.groupControl2.Controls.Add(this.label5);
            this.groupControl2.Controls.Add(this.txtGiroEmis);
            this.groupControl2.Controls.Add(this.txtActeco);
            this.groupControl2.Controls.Add(this.label7);
            this.groupControl2.Controls.Add(this.label6);
            this.groupControl2.Controls.Add(this.txtRUTEmisor);
            this.groupControl2.Controls.Add(this.txtRznSoc);
            this.groupControl2.Controls.Add(this.label8);
            this.groupControl2.Controls.Add(this.txtDirOrigen);
            this.groupControl2.Location = new System.Drawing.Point(30, 63);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(310, 300);
            this.groupControl2.TabIndex = 53;
            this.groupControl2.Text = "Datos de la tienda (Emisor)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(18, 233);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 13);
            this.label9.TabIndex = 25;
            this.label9.Text = "Ciudad:";
            // 
            // txtCiudadOrigen
            // 
            this.txtCiudadOrigen.Location = new System.Drawing.Point(116, 230);
            this.txtCiudadOrigen.Name = "txtCiudadOrigen";
            this.txtCiudadOrigen.Size = new System.Drawing.Size(179, 20);
            this.txtCiudadOrigen.TabIndex = 24;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 141);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 13);
            this.label11.TabIndex = 21;
            this.label11.Text = "Dirección:";
            // 
            // txtCmnaOrigen
            // 
            this.txtCmnaOrigen.Location = new System.Drawing.Point(116, 204);
            this.txtCmnaOrigen.Name = "txtCmnaOrigen";
            this.txtCmnaOrigen.Size = new System.Drawing.Size(179, 20);
            this.txtCmnaOrigen.TabIndex = 22;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(18, 207);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 13);
            this.label12.TabIndex = 23;
            this.label12.Text = "Comuna:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Giro:";
            // 
            // txtGiroEmis
            // 
            this.txtGiroEmis.Location = new System.Drawing.Point(116, 86);
            this.txtGiroEmis.Name = "txtGiroEmis";
            this.txtGiroEmis.Size = new System.Drawing.Size(179, 20);
            this.txtGiroEmis.TabIndex = 16;
            // 
            // txtActeco
            // 
            this.txtActeco.Location = new System.Drawing.Point(116, 112);
            this.txtActeco.Name = "txtActeco";
            this.txtActeco.Size = new System.Drawing.Size(179, 20);
            this.txtActeco.TabIndex = 18;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 115);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = "Act. económica:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "RUT:";
            // 
            // txtRUTEmisor
            // 
            this.txtRUTEmisor.Location = new System.Drawing.Point(116, 34);
            this.txtRUTEmisor.Name = "txtRUTEmisor";
            this.txtRUTEmisor.Size = new System.Drawing.Size(179, 20);
            this.txtRUTEmisor.TabIndex = 12;
            // 
            // txtRznSoc
            // 
            this.txtRznSoc.Location = new System.Drawing.Point(116, 60);
            this.txtRznSoc.Name = "txtRznSoc";
            this.txtRznSoc.Size = new System.Drawing.Size(179, 20);
            this.txtRznSoc.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 63);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Razón social:";
            // 
            // txtDirOrigen
            // 
            this.txtDirOrigen.Location = new System.Drawing.Point(116, 138);
            this.txtDirOrigen.Name = "txtDirOrigen";
            this.txtDirOrigen.Size = new System.Drawing.Size(179, 60);
            this.txtDirOrigen.TabIndex = 20;
            // 
            // ckVentaDevolAllowed
            // 
            this.ckVentaDevolAllowed.Location = new System.Drawing.Point(142, 24);
            this.ckVentaDevolAllowed.Name = "ckVentaDevolAllowed";
            this.ckVentaDevolAllowed.Properties.Caption = "Permitir Venta con Devolución?";
            this.ckVentaDevolAllowed.Size = new System.Drawing.Size(179, 19);
            this.ckVentaDevolAllowed.TabIndex = 54;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 259);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Sucursal:";
            // 
            // txtSucursal
            // 
            this.txtSucursal.Location = new System.Drawing.Point(116, 256);
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Size = new System.Drawing.Size(179, 20);
            this.txtSucursal.TabIndex = 26;
            // 
            // ClAlreVanInterfaceSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ckVentaDevolAllowed);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.ckEnabled);
            this.Name = "ClAlreVanInterfaceSettingsPropertyPage";
            this.Size = new System.Drawing.Size(735, 463);
            this.Controls.SetChildIndex(this.ckEnabled, 0);
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.groupControl2, 0);
            this.Controls.SetChildIndex(this.ckVentaDevolAllowed, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCiudadOrigen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCmnaOrigen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiroEmis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActeco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRUTEmisor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRznSoc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDirOrigen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckVentaDevolAllowed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckEnabled;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.TextEdit txtRUTEmisor;
        private DevExpress.XtraEditors.TextEdit txtRznSoc;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.TextEdit txtCiudadOrigen;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.TextEdit txtCmnaOrigen;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.TextEdit txtGiroEmis;
        private DevExpress.XtraEditors.TextEdit txtActeco;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.MemoEdit txtDirOrigen;
        private DevExpress.XtraEditors.CheckEdit ckVentaDevolAllowed;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit txtSucursal;
    }
}
