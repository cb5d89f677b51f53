namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Mexico.UltraGenesis
{
    partial class MxUltra40InterfaceSettingsPropertyPage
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
            this.ckFacturacion = new DevExpress.XtraEditors.CheckEdit();
            this.txtAmbiente = new DevExpress.XtraEditors.TextEdit();
            this.lblAmbiente = new DevExpress.XtraEditors.LabelControl();
            this.txtAccessKeyDev = new DevExpress.XtraEditors.TextEdit();
            this.lblAccessKeyDev = new DevExpress.XtraEditors.LabelControl();
            this.txtSecretKeyDev = new DevExpress.XtraEditors.TextEdit();
            this.lblSecretKeyDev = new DevExpress.XtraEditors.LabelControl();
            this.txtTopicARNDev = new DevExpress.XtraEditors.TextEdit();
            this.lblTopicARNDev = new DevExpress.XtraEditors.LabelControl();
            this.txtQueueNameDev = new DevExpress.XtraEditors.TextEdit();
            this.lblQueueNameDev = new DevExpress.XtraEditors.LabelControl();
            this.txtQueueARNDev = new DevExpress.XtraEditors.TextEdit();
            this.lblQueueARNDev = new DevExpress.XtraEditors.LabelControl();
            this.txtAccessKeyPro = new DevExpress.XtraEditors.TextEdit();
            this.lblAccessKeyPro = new DevExpress.XtraEditors.LabelControl();
            this.txtSecretKeyPro = new DevExpress.XtraEditors.TextEdit();
            this.lblSecretKeyPro = new DevExpress.XtraEditors.LabelControl();
            this.txtTopicARNPro = new DevExpress.XtraEditors.TextEdit();
            this.lblTopicARNPro = new DevExpress.XtraEditors.LabelControl();
            this.txtQueueNamePro = new DevExpress.XtraEditors.TextEdit();
            this.lblQueueNamePro = new DevExpress.XtraEditors.LabelControl();
            this.txtQueueARNPro = new DevExpress.XtraEditors.TextEdit();
            this.lblQueueARNPro = new DevExpress.XtraEditors.LabelControl();
            this.txtRazon = new DevExpress.XtraEditors.TextEdit();
            this.lblRazon = new DevExpress.XtraEditors.LabelControl();
            this.txtRFC = new DevExpress.XtraEditors.TextEdit();
            this.lblRFC = new DevExpress.XtraEditors.LabelControl();
            this.txtRegimen = new DevExpress.XtraEditors.TextEdit();
            this.lblRegimen = new DevExpress.XtraEditors.LabelControl();
            this.txtCP = new DevExpress.XtraEditors.TextEdit();
            this.lblCP = new DevExpress.XtraEditors.LabelControl();
            this.txtTiendaCharm = new DevExpress.XtraEditors.TextEdit();
            this.lblTiendaCharm = new DevExpress.XtraEditors.LabelControl();
            this.txtTiendaSAP = new DevExpress.XtraEditors.TextEdit();
            this.lblTiendaSAP = new DevExpress.XtraEditors.LabelControl();
            this.txtTiendaDireccion = new DevExpress.XtraEditors.TextEdit();
            this.lblTiendaDireccion = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckFacturacion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmbiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccessKeyDev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecretKeyDev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopicARNDev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueueNameDev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueueARNDev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccessKeyPro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecretKeyPro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopicARNPro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueueNamePro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueueARNPro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRazon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRFC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegimen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTiendaCharm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTiendaSAP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTiendaDireccion.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckFacturacion
            // 
            this.ckFacturacion.Location = new System.Drawing.Point(20, 20);
            this.ckFacturacion.Name = "ckFacturacion";
            this.ckFacturacion.Properties.Caption = "Facturacion 4.0 activa";
            this.ckFacturacion.Size = new System.Drawing.Size(420, 20);
            this.ckFacturacion.TabIndex = 0;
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
            // lblAccessKeyDev
            // 
            this.lblAccessKeyDev.Location = new System.Drawing.Point(20, 75);
            this.lblAccessKeyDev.Name = "lblAccessKeyDev";
            this.lblAccessKeyDev.Size = new System.Drawing.Size(190, 13);
            this.lblAccessKeyDev.TabIndex = 3;
            this.lblAccessKeyDev.Text = "Access key (pruebas)";
            // 
            // txtAccessKeyDev
            // 
            this.txtAccessKeyDev.Location = new System.Drawing.Point(220, 72);
            this.txtAccessKeyDev.Name = "txtAccessKeyDev";
            this.txtAccessKeyDev.Size = new System.Drawing.Size(300, 20);
            this.txtAccessKeyDev.TabIndex = 4;
            // 
            // lblSecretKeyDev
            // 
            this.lblSecretKeyDev.Location = new System.Drawing.Point(20, 101);
            this.lblSecretKeyDev.Name = "lblSecretKeyDev";
            this.lblSecretKeyDev.Size = new System.Drawing.Size(190, 13);
            this.lblSecretKeyDev.TabIndex = 5;
            this.lblSecretKeyDev.Text = "Secret key (pruebas)";
            // 
            // txtSecretKeyDev
            // 
            this.txtSecretKeyDev.Location = new System.Drawing.Point(220, 98);
            this.txtSecretKeyDev.Name = "txtSecretKeyDev";
            this.txtSecretKeyDev.Properties.PasswordChar = '*';
            this.txtSecretKeyDev.Size = new System.Drawing.Size(300, 20);
            this.txtSecretKeyDev.TabIndex = 6;
            // 
            // lblTopicARNDev
            // 
            this.lblTopicARNDev.Location = new System.Drawing.Point(20, 127);
            this.lblTopicARNDev.Name = "lblTopicARNDev";
            this.lblTopicARNDev.Size = new System.Drawing.Size(190, 13);
            this.lblTopicARNDev.TabIndex = 7;
            this.lblTopicARNDev.Text = "Topic ARN (pruebas)";
            // 
            // txtTopicARNDev
            // 
            this.txtTopicARNDev.Location = new System.Drawing.Point(220, 124);
            this.txtTopicARNDev.Name = "txtTopicARNDev";
            this.txtTopicARNDev.Size = new System.Drawing.Size(300, 20);
            this.txtTopicARNDev.TabIndex = 8;
            // 
            // lblQueueNameDev
            // 
            this.lblQueueNameDev.Location = new System.Drawing.Point(20, 153);
            this.lblQueueNameDev.Name = "lblQueueNameDev";
            this.lblQueueNameDev.Size = new System.Drawing.Size(190, 13);
            this.lblQueueNameDev.TabIndex = 9;
            this.lblQueueNameDev.Text = "Queue name (pruebas)";
            // 
            // txtQueueNameDev
            // 
            this.txtQueueNameDev.Location = new System.Drawing.Point(220, 150);
            this.txtQueueNameDev.Name = "txtQueueNameDev";
            this.txtQueueNameDev.Size = new System.Drawing.Size(300, 20);
            this.txtQueueNameDev.TabIndex = 10;
            // 
            // lblQueueARNDev
            // 
            this.lblQueueARNDev.Location = new System.Drawing.Point(20, 179);
            this.lblQueueARNDev.Name = "lblQueueARNDev";
            this.lblQueueARNDev.Size = new System.Drawing.Size(190, 13);
            this.lblQueueARNDev.TabIndex = 11;
            this.lblQueueARNDev.Text = "Queue ARN (pruebas)";
            // 
            // txtQueueARNDev
            // 
            this.txtQueueARNDev.Location = new System.Drawing.Point(220, 176);
            this.txtQueueARNDev.Name = "txtQueueARNDev";
            this.txtQueueARNDev.Size = new System.Drawing.Size(300, 20);
            this.txtQueueARNDev.TabIndex = 12;
            // 
            // lblAccessKeyPro
            // 
            this.lblAccessKeyPro.Location = new System.Drawing.Point(20, 205);
            this.lblAccessKeyPro.Name = "lblAccessKeyPro";
            this.lblAccessKeyPro.Size = new System.Drawing.Size(190, 13);
            this.lblAccessKeyPro.TabIndex = 13;
            this.lblAccessKeyPro.Text = "Access key (produccion)";
            // 
            // txtAccessKeyPro
            // 
            this.txtAccessKeyPro.Location = new System.Drawing.Point(220, 202);
            this.txtAccessKeyPro.Name = "txtAccessKeyPro";
            this.txtAccessKeyPro.Size = new System.Drawing.Size(300, 20);
            this.txtAccessKeyPro.TabIndex = 14;
            // 
            // lblSecretKeyPro
            // 
            this.lblSecretKeyPro.Location = new System.Drawing.Point(20, 231);
            this.lblSecretKeyPro.Name = "lblSecretKeyPro";
            this.lblSecretKeyPro.Size = new System.Drawing.Size(190, 13);
            this.lblSecretKeyPro.TabIndex = 15;
            this.lblSecretKeyPro.Text = "Secret key (produccion)";
            // 
            // txtSecretKeyPro
            // 
            this.txtSecretKeyPro.Location = new System.Drawing.Point(220, 228);
            this.txtSecretKeyPro.Name = "txtSecretKeyPro";
            this.txtSecretKeyPro.Properties.PasswordChar = '*';
            this.txtSecretKeyPro.Size = new System.Drawing.Size(300, 20);
            this.txtSecretKeyPro.TabIndex = 16;
            // 
            // lblTopicARNPro
            // 
            this.lblTopicARNPro.Location = new System.Drawing.Point(20, 257);
            this.lblTopicARNPro.Name = "lblTopicARNPro";
            this.lblTopicARNPro.Size = new System.Drawing.Size(190, 13);
            this.lblTopicARNPro.TabIndex = 17;
            this.lblTopicARNPro.Text = "Topic ARN (produccion)";
            // 
            // txtTopicARNPro
            // 
            this.txtTopicARNPro.Location = new System.Drawing.Point(220, 254);
            this.txtTopicARNPro.Name = "txtTopicARNPro";
            this.txtTopicARNPro.Size = new System.Drawing.Size(300, 20);
            this.txtTopicARNPro.TabIndex = 18;
            // 
            // lblQueueNamePro
            // 
            this.lblQueueNamePro.Location = new System.Drawing.Point(20, 283);
            this.lblQueueNamePro.Name = "lblQueueNamePro";
            this.lblQueueNamePro.Size = new System.Drawing.Size(190, 13);
            this.lblQueueNamePro.TabIndex = 19;
            this.lblQueueNamePro.Text = "Queue name (produccion)";
            // 
            // txtQueueNamePro
            // 
            this.txtQueueNamePro.Location = new System.Drawing.Point(220, 280);
            this.txtQueueNamePro.Name = "txtQueueNamePro";
            this.txtQueueNamePro.Size = new System.Drawing.Size(300, 20);
            this.txtQueueNamePro.TabIndex = 20;
            // 
            // lblQueueARNPro
            // 
            this.lblQueueARNPro.Location = new System.Drawing.Point(20, 309);
            this.lblQueueARNPro.Name = "lblQueueARNPro";
            this.lblQueueARNPro.Size = new System.Drawing.Size(190, 13);
            this.lblQueueARNPro.TabIndex = 21;
            this.lblQueueARNPro.Text = "Queue ARN (produccion)";
            // 
            // txtQueueARNPro
            // 
            this.txtQueueARNPro.Location = new System.Drawing.Point(220, 306);
            this.txtQueueARNPro.Name = "txtQueueARNPro";
            this.txtQueueARNPro.Size = new System.Drawing.Size(300, 20);
            this.txtQueueARNPro.TabIndex = 22;
            // 
            // lblRazon
            // 
            this.lblRazon.Location = new System.Drawing.Point(20, 335);
            this.lblRazon.Name = "lblRazon";
            this.lblRazon.Size = new System.Drawing.Size(190, 13);
            this.lblRazon.TabIndex = 23;
            this.lblRazon.Text = "Razon social";
            // 
            // txtRazon
            // 
            this.txtRazon.Location = new System.Drawing.Point(220, 332);
            this.txtRazon.Name = "txtRazon";
            this.txtRazon.Size = new System.Drawing.Size(300, 20);
            this.txtRazon.TabIndex = 24;
            // 
            // lblRFC
            // 
            this.lblRFC.Location = new System.Drawing.Point(20, 361);
            this.lblRFC.Name = "lblRFC";
            this.lblRFC.Size = new System.Drawing.Size(190, 13);
            this.lblRFC.TabIndex = 25;
            this.lblRFC.Text = "RFC";
            // 
            // txtRFC
            // 
            this.txtRFC.Location = new System.Drawing.Point(220, 358);
            this.txtRFC.Name = "txtRFC";
            this.txtRFC.Size = new System.Drawing.Size(300, 20);
            this.txtRFC.TabIndex = 26;
            // 
            // lblRegimen
            // 
            this.lblRegimen.Location = new System.Drawing.Point(20, 387);
            this.lblRegimen.Name = "lblRegimen";
            this.lblRegimen.Size = new System.Drawing.Size(190, 13);
            this.lblRegimen.TabIndex = 27;
            this.lblRegimen.Text = "Regimen";
            // 
            // txtRegimen
            // 
            this.txtRegimen.Location = new System.Drawing.Point(220, 384);
            this.txtRegimen.Name = "txtRegimen";
            this.txtRegimen.Size = new System.Drawing.Size(300, 20);
            this.txtRegimen.TabIndex = 28;
            // 
            // lblCP
            // 
            this.lblCP.Location = new System.Drawing.Point(20, 413);
            this.lblCP.Name = "lblCP";
            this.lblCP.Size = new System.Drawing.Size(190, 13);
            this.lblCP.TabIndex = 29;
            this.lblCP.Text = "Codigo postal";
            // 
            // txtCP
            // 
            this.txtCP.Location = new System.Drawing.Point(220, 410);
            this.txtCP.Name = "txtCP";
            this.txtCP.Size = new System.Drawing.Size(300, 20);
            this.txtCP.TabIndex = 30;
            // 
            // lblTiendaCharm
            // 
            this.lblTiendaCharm.Location = new System.Drawing.Point(20, 439);
            this.lblTiendaCharm.Name = "lblTiendaCharm";
            this.lblTiendaCharm.Size = new System.Drawing.Size(190, 13);
            this.lblTiendaCharm.TabIndex = 31;
            this.lblTiendaCharm.Text = "Tienda Charm";
            // 
            // txtTiendaCharm
            // 
            this.txtTiendaCharm.Location = new System.Drawing.Point(220, 436);
            this.txtTiendaCharm.Name = "txtTiendaCharm";
            this.txtTiendaCharm.Size = new System.Drawing.Size(300, 20);
            this.txtTiendaCharm.TabIndex = 32;
            // 
            // lblTiendaSAP
            // 
            this.lblTiendaSAP.Location = new System.Drawing.Point(20, 465);
            this.lblTiendaSAP.Name = "lblTiendaSAP";
            this.lblTiendaSAP.Size = new System.Drawing.Size(190, 13);
            this.lblTiendaSAP.TabIndex = 33;
            this.lblTiendaSAP.Text = "Tienda SAP";
            // 
            // txtTiendaSAP
            // 
            this.txtTiendaSAP.Location = new System.Drawing.Point(220, 462);
            this.txtTiendaSAP.Name = "txtTiendaSAP";
            this.txtTiendaSAP.Size = new System.Drawing.Size(300, 20);
            this.txtTiendaSAP.TabIndex = 34;
            // 
            // lblTiendaDireccion
            // 
            this.lblTiendaDireccion.Location = new System.Drawing.Point(20, 491);
            this.lblTiendaDireccion.Name = "lblTiendaDireccion";
            this.lblTiendaDireccion.Size = new System.Drawing.Size(190, 13);
            this.lblTiendaDireccion.TabIndex = 35;
            this.lblTiendaDireccion.Text = "Direccion tienda";
            // 
            // txtTiendaDireccion
            // 
            this.txtTiendaDireccion.Location = new System.Drawing.Point(220, 488);
            this.txtTiendaDireccion.Name = "txtTiendaDireccion";
            this.txtTiendaDireccion.Size = new System.Drawing.Size(300, 20);
            this.txtTiendaDireccion.TabIndex = 36;
            // 
            // MxUltra40InterfaceSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ckFacturacion);
            this.Controls.Add(this.lblAmbiente);
            this.Controls.Add(this.txtAmbiente);
            this.Controls.Add(this.lblAccessKeyDev);
            this.Controls.Add(this.txtAccessKeyDev);
            this.Controls.Add(this.lblSecretKeyDev);
            this.Controls.Add(this.txtSecretKeyDev);
            this.Controls.Add(this.lblTopicARNDev);
            this.Controls.Add(this.txtTopicARNDev);
            this.Controls.Add(this.lblQueueNameDev);
            this.Controls.Add(this.txtQueueNameDev);
            this.Controls.Add(this.lblQueueARNDev);
            this.Controls.Add(this.txtQueueARNDev);
            this.Controls.Add(this.lblAccessKeyPro);
            this.Controls.Add(this.txtAccessKeyPro);
            this.Controls.Add(this.lblSecretKeyPro);
            this.Controls.Add(this.txtSecretKeyPro);
            this.Controls.Add(this.lblTopicARNPro);
            this.Controls.Add(this.txtTopicARNPro);
            this.Controls.Add(this.lblQueueNamePro);
            this.Controls.Add(this.txtQueueNamePro);
            this.Controls.Add(this.lblQueueARNPro);
            this.Controls.Add(this.txtQueueARNPro);
            this.Controls.Add(this.lblRazon);
            this.Controls.Add(this.txtRazon);
            this.Controls.Add(this.lblRFC);
            this.Controls.Add(this.txtRFC);
            this.Controls.Add(this.lblRegimen);
            this.Controls.Add(this.txtRegimen);
            this.Controls.Add(this.lblCP);
            this.Controls.Add(this.txtCP);
            this.Controls.Add(this.lblTiendaCharm);
            this.Controls.Add(this.txtTiendaCharm);
            this.Controls.Add(this.lblTiendaSAP);
            this.Controls.Add(this.txtTiendaSAP);
            this.Controls.Add(this.lblTiendaDireccion);
            this.Controls.Add(this.txtTiendaDireccion);
            this.Name = "MxUltra40InterfaceSettingsPropertyPage";
            this.Size = new System.Drawing.Size(560, 534);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckFacturacion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmbiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccessKeyDev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecretKeyDev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopicARNDev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueueNameDev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueueARNDev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccessKeyPro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecretKeyPro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopicARNPro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueueNamePro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueueARNPro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRazon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRFC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegimen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTiendaCharm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTiendaSAP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTiendaDireccion.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckFacturacion;
        private DevExpress.XtraEditors.TextEdit txtAmbiente;
        private DevExpress.XtraEditors.LabelControl lblAmbiente;
        private DevExpress.XtraEditors.TextEdit txtAccessKeyDev;
        private DevExpress.XtraEditors.LabelControl lblAccessKeyDev;
        private DevExpress.XtraEditors.TextEdit txtSecretKeyDev;
        private DevExpress.XtraEditors.LabelControl lblSecretKeyDev;
        private DevExpress.XtraEditors.TextEdit txtTopicARNDev;
        private DevExpress.XtraEditors.LabelControl lblTopicARNDev;
        private DevExpress.XtraEditors.TextEdit txtQueueNameDev;
        private DevExpress.XtraEditors.LabelControl lblQueueNameDev;
        private DevExpress.XtraEditors.TextEdit txtQueueARNDev;
        private DevExpress.XtraEditors.LabelControl lblQueueARNDev;
        private DevExpress.XtraEditors.TextEdit txtAccessKeyPro;
        private DevExpress.XtraEditors.LabelControl lblAccessKeyPro;
        private DevExpress.XtraEditors.TextEdit txtSecretKeyPro;
        private DevExpress.XtraEditors.LabelControl lblSecretKeyPro;
        private DevExpress.XtraEditors.TextEdit txtTopicARNPro;
        private DevExpress.XtraEditors.LabelControl lblTopicARNPro;
        private DevExpress.XtraEditors.TextEdit txtQueueNamePro;
        private DevExpress.XtraEditors.LabelControl lblQueueNamePro;
        private DevExpress.XtraEditors.TextEdit txtQueueARNPro;
        private DevExpress.XtraEditors.LabelControl lblQueueARNPro;
        private DevExpress.XtraEditors.TextEdit txtRazon;
        private DevExpress.XtraEditors.LabelControl lblRazon;
        private DevExpress.XtraEditors.TextEdit txtRFC;
        private DevExpress.XtraEditors.LabelControl lblRFC;
        private DevExpress.XtraEditors.TextEdit txtRegimen;
        private DevExpress.XtraEditors.LabelControl lblRegimen;
        private DevExpress.XtraEditors.TextEdit txtCP;
        private DevExpress.XtraEditors.LabelControl lblCP;
        private DevExpress.XtraEditors.TextEdit txtTiendaCharm;
        private DevExpress.XtraEditors.LabelControl lblTiendaCharm;
        private DevExpress.XtraEditors.TextEdit txtTiendaSAP;
        private DevExpress.XtraEditors.LabelControl lblTiendaSAP;
        private DevExpress.XtraEditors.TextEdit txtTiendaDireccion;
        private DevExpress.XtraEditors.LabelControl lblTiendaDireccion;
    }
}
