namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Mexico.UltraGenesis
{
    partial class MxUltraGenesisInterfaceSettingsPropertyPage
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
            this.txtUsuario = new DevExpress.XtraEditors.TextEdit();
            this.lblUsuario = new DevExpress.XtraEditors.LabelControl();
            this.txtContrasena = new DevExpress.XtraEditors.TextEdit();
            this.lblContrasena = new DevExpress.XtraEditors.LabelControl();
            this.txtAmbiente = new DevExpress.XtraEditors.TextEdit();
            this.lblAmbiente = new DevExpress.XtraEditors.LabelControl();
            this.txtRazon = new DevExpress.XtraEditors.TextEdit();
            this.lblRazon = new DevExpress.XtraEditors.LabelControl();
            this.txtRFC = new DevExpress.XtraEditors.TextEdit();
            this.lblRFC = new DevExpress.XtraEditors.LabelControl();
            this.txtRegimen = new DevExpress.XtraEditors.TextEdit();
            this.lblRegimen = new DevExpress.XtraEditors.LabelControl();
            this.txtCP = new DevExpress.XtraEditors.TextEdit();
            this.lblCP = new DevExpress.XtraEditors.LabelControl();
            this.txtRutaComprobantes = new DevExpress.XtraEditors.TextEdit();
            this.lblRutaComprobantes = new DevExpress.XtraEditors.LabelControl();
            this.txtTituloCorreo = new DevExpress.XtraEditors.TextEdit();
            this.lblTituloCorreo = new DevExpress.XtraEditors.LabelControl();
            this.txtMensajeCorreo = new DevExpress.XtraEditors.MemoEdit();
            this.lblMensajeCorreo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContrasena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmbiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRazon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRFC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegimen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRutaComprobantes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloCorreo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMensajeCorreo.Properties)).BeginInit();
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
            // lblUsuario
            // 
            this.lblUsuario.Location = new System.Drawing.Point(20, 49);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(190, 13);
            this.lblUsuario.TabIndex = 1;
            this.lblUsuario.Text = "Usuario";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(220, 46);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(300, 20);
            this.txtUsuario.TabIndex = 2;
            // 
            // lblContrasena
            // 
            this.lblContrasena.Location = new System.Drawing.Point(20, 75);
            this.lblContrasena.Name = "lblContrasena";
            this.lblContrasena.Size = new System.Drawing.Size(190, 13);
            this.lblContrasena.TabIndex = 3;
            this.lblContrasena.Text = "Contrasena";
            // 
            // txtContrasena
            // 
            this.txtContrasena.Location = new System.Drawing.Point(220, 72);
            this.txtContrasena.Name = "txtContrasena";
            this.txtContrasena.Properties.PasswordChar = '*';
            this.txtContrasena.Size = new System.Drawing.Size(300, 20);
            this.txtContrasena.TabIndex = 4;
            // 
            // lblAmbiente
            // 
            this.lblAmbiente.Location = new System.Drawing.Point(20, 101);
            this.lblAmbiente.Name = "lblAmbiente";
            this.lblAmbiente.Size = new System.Drawing.Size(190, 13);
            this.lblAmbiente.TabIndex = 5;
            this.lblAmbiente.Text = "Ambiente";
            // 
            // txtAmbiente
            // 
            this.txtAmbiente.Location = new System.Drawing.Point(220, 98);
            this.txtAmbiente.Name = "txtAmbiente";
            this.txtAmbiente.Size = new System.Drawing.Size(300, 20);
            this.txtAmbiente.TabIndex = 6;
            // 
            // lblRazon
            // 
            this.lblRazon.Location = new System.Drawing.Point(20, 127);
            this.lblRazon.Name = "lblRazon";
            this.lblRazon.Size = new System.Drawing.Size(190, 13);
            this.lblRazon.TabIndex = 7;
            this.lblRazon.Text = "Razon social";
            // 
            // txtRazon
            // 
            this.txtRazon.Location = new System.Drawing.Point(220, 124);
            this.txtRazon.Name = "txtRazon";
            this.txtRazon.Size = new System.Drawing.Size(300, 20);
            this.txtRazon.TabIndex = 8;
            // 
            // lblRFC
            // 
            this.lblRFC.Location = new System.Drawing.Point(20, 153);
            this.lblRFC.Name = "lblRFC";
            this.lblRFC.Size = new System.Drawing.Size(190, 13);
            this.lblRFC.TabIndex = 9;
            this.lblRFC.Text = "RFC";
            // 
            // txtRFC
            // 
            this.txtRFC.Location = new System.Drawing.Point(220, 150);
            this.txtRFC.Name = "txtRFC";
            this.txtRFC.Size = new System.Drawing.Size(300, 20);
            this.txtRFC.TabIndex = 10;
            // 
            // lblRegimen
            // 
            this.lblRegimen.Location = new System.Drawing.Point(20, 179);
            this.lblRegimen.Name = "lblRegimen";
            this.lblRegimen.Size = new System.Drawing.Size(190, 13);
            this.lblRegimen.TabIndex = 11;
            this.lblRegimen.Text = "Regimen";
            // 
            // txtRegimen
            // 
            this.txtRegimen.Location = new System.Drawing.Point(220, 176);
            this.txtRegimen.Name = "txtRegimen";
            this.txtRegimen.Size = new System.Drawing.Size(300, 20);
            this.txtRegimen.TabIndex = 12;
            // 
            // lblCP
            // 
            this.lblCP.Location = new System.Drawing.Point(20, 205);
            this.lblCP.Name = "lblCP";
            this.lblCP.Size = new System.Drawing.Size(190, 13);
            this.lblCP.TabIndex = 13;
            this.lblCP.Text = "Codigo postal";
            // 
            // txtCP
            // 
            this.txtCP.Location = new System.Drawing.Point(220, 202);
            this.txtCP.Name = "txtCP";
            this.txtCP.Size = new System.Drawing.Size(300, 20);
            this.txtCP.TabIndex = 14;
            // 
            // lblRutaComprobantes
            // 
            this.lblRutaComprobantes.Location = new System.Drawing.Point(20, 231);
            this.lblRutaComprobantes.Name = "lblRutaComprobantes";
            this.lblRutaComprobantes.Size = new System.Drawing.Size(190, 13);
            this.lblRutaComprobantes.TabIndex = 15;
            this.lblRutaComprobantes.Text = "Ruta comprobantes";
            // 
            // txtRutaComprobantes
            // 
            this.txtRutaComprobantes.Location = new System.Drawing.Point(220, 228);
            this.txtRutaComprobantes.Name = "txtRutaComprobantes";
            this.txtRutaComprobantes.Size = new System.Drawing.Size(300, 20);
            this.txtRutaComprobantes.TabIndex = 16;
            // 
            // lblTituloCorreo
            // 
            this.lblTituloCorreo.Location = new System.Drawing.Point(20, 257);
            this.lblTituloCorreo.Name = "lblTituloCorreo";
            this.lblTituloCorreo.Size = new System.Drawing.Size(190, 13);
            this.lblTituloCorreo.TabIndex = 17;
            this.lblTituloCorreo.Text = "Titulo correo";
            // 
            // txtTituloCorreo
            // 
            this.txtTituloCorreo.Location = new System.Drawing.Point(220, 254);
            this.txtTituloCorreo.Name = "txtTituloCorreo";
            this.txtTituloCorreo.Size = new System.Drawing.Size(300, 20);
            this.txtTituloCorreo.TabIndex = 18;
            // 
            // lblMensajeCorreo
            // 
            this.lblMensajeCorreo.Location = new System.Drawing.Point(20, 283);
            this.lblMensajeCorreo.Name = "lblMensajeCorreo";
            this.lblMensajeCorreo.Size = new System.Drawing.Size(190, 13);
            this.lblMensajeCorreo.TabIndex = 19;
            this.lblMensajeCorreo.Text = "Mensaje correo";
            // 
            // txtMensajeCorreo
            // 
            this.txtMensajeCorreo.Location = new System.Drawing.Point(220, 280);
            this.txtMensajeCorreo.Name = "txtMensajeCorreo";
            this.txtMensajeCorreo.Size = new System.Drawing.Size(300, 60);
            this.txtMensajeCorreo.TabIndex = 20;
            // 
            // MxUltraGenesisInterfaceSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ckEnabled);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.txtUsuario);
            this.Controls.Add(this.lblContrasena);
            this.Controls.Add(this.txtContrasena);
            this.Controls.Add(this.lblAmbiente);
            this.Controls.Add(this.txtAmbiente);
            this.Controls.Add(this.lblRazon);
            this.Controls.Add(this.txtRazon);
            this.Controls.Add(this.lblRFC);
            this.Controls.Add(this.txtRFC);
            this.Controls.Add(this.lblRegimen);
            this.Controls.Add(this.txtRegimen);
            this.Controls.Add(this.lblCP);
            this.Controls.Add(this.txtCP);
            this.Controls.Add(this.lblRutaComprobantes);
            this.Controls.Add(this.txtRutaComprobantes);
            this.Controls.Add(this.lblTituloCorreo);
            this.Controls.Add(this.txtTituloCorreo);
            this.Controls.Add(this.lblMensajeCorreo);
            this.Controls.Add(this.txtMensajeCorreo);
            this.Name = "MxUltraGenesisInterfaceSettingsPropertyPage";
            this.Size = new System.Drawing.Size(560, 366);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContrasena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmbiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRazon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRFC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegimen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRutaComprobantes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloCorreo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMensajeCorreo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckEnabled;
        private DevExpress.XtraEditors.TextEdit txtUsuario;
        private DevExpress.XtraEditors.LabelControl lblUsuario;
        private DevExpress.XtraEditors.TextEdit txtContrasena;
        private DevExpress.XtraEditors.LabelControl lblContrasena;
        private DevExpress.XtraEditors.TextEdit txtAmbiente;
        private DevExpress.XtraEditors.LabelControl lblAmbiente;
        private DevExpress.XtraEditors.TextEdit txtRazon;
        private DevExpress.XtraEditors.LabelControl lblRazon;
        private DevExpress.XtraEditors.TextEdit txtRFC;
        private DevExpress.XtraEditors.LabelControl lblRFC;
        private DevExpress.XtraEditors.TextEdit txtRegimen;
        private DevExpress.XtraEditors.LabelControl lblRegimen;
        private DevExpress.XtraEditors.TextEdit txtCP;
        private DevExpress.XtraEditors.LabelControl lblCP;
        private DevExpress.XtraEditors.TextEdit txtRutaComprobantes;
        private DevExpress.XtraEditors.LabelControl lblRutaComprobantes;
        private DevExpress.XtraEditors.TextEdit txtTituloCorreo;
        private DevExpress.XtraEditors.LabelControl lblTituloCorreo;
        private DevExpress.XtraEditors.MemoEdit txtMensajeCorreo;
        private DevExpress.XtraEditors.LabelControl lblMensajeCorreo;
    }
}
