namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Uruguay.Sicfe
{
    partial class PuntaCarretasMallInterfaceSettingsPropertyPage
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
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.gridpc = new DevExpress.Utils.Layout.TablePanel();
            this.chkHabilitar = new DevExpress.XtraEditors.CheckEdit();
            this.txtRUC = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.txtpcClave = new DevExpress.XtraEditors.TextEdit();
            this.txtpcUsuario = new DevExpress.XtraEditors.TextEdit();
            this.txtpcRubro = new DevExpress.XtraEditors.TextEdit();
            this.txtpcCodigoCanal = new DevExpress.XtraEditors.TextEdit();
            this.txtpcNumContrato = new DevExpress.XtraEditors.TextEdit();
            this.txtpcCodigoEmpresa = new DevExpress.XtraEditors.TextEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtURL = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridpc)).BeginInit();
            this.gridpc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHabilitar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRUC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtpcClave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtpcUsuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtpcRubro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtpcCodigoCanal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtpcNumContrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtpcCodigoEmpresa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURL.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Location = new System.Drawing.Point(0, 623);
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.gridpc);
            this.groupControl6.Location = new System.Drawing.Point(18, 17);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(515, 196);
            this.groupControl6.TabIndex = 36;
            this.groupControl6.Text = "Interfaz Punta Carretas";
            // 
            // gridpc
            // 
            this.gridpc.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 43.82F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 42.08F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25.35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 72.94F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25.81F)});
            this.gridpc.Controls.Add(this.txtURL);
            this.gridpc.Controls.Add(this.label2);
            this.gridpc.Controls.Add(this.chkHabilitar);
            this.gridpc.Controls.Add(this.txtRUC);
            this.gridpc.Controls.Add(this.label1);
            this.gridpc.Controls.Add(this.txtpcClave);
            this.gridpc.Controls.Add(this.txtpcUsuario);
            this.gridpc.Controls.Add(this.txtpcRubro);
            this.gridpc.Controls.Add(this.txtpcCodigoCanal);
            this.gridpc.Controls.Add(this.txtpcNumContrato);
            this.gridpc.Controls.Add(this.txtpcCodigoEmpresa);
            this.gridpc.Controls.Add(this.label21);
            this.gridpc.Controls.Add(this.label20);
            this.gridpc.Controls.Add(this.label19);
            this.gridpc.Controls.Add(this.label10);
            this.gridpc.Controls.Add(this.label6);
            this.gridpc.Controls.Add(this.label4);
            this.gridpc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridpc.Location = new System.Drawing.Point(2, 23);
            this.gridpc.Name = "gridpc";
            this.gridpc.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.gridpc.Size = new System.Drawing.Size(511, 171);
            this.gridpc.TabIndex = 0;
            // 
            // chkHabilitar
            // 
            this.gridpc.SetColumn(this.chkHabilitar, 0);
            this.gridpc.SetColumnSpan(this.chkHabilitar, 2);
            this.chkHabilitar.Location = new System.Drawing.Point(3, 3);
            this.chkHabilitar.Name = "chkHabilitar";
            this.chkHabilitar.Properties.Caption = "Habilitar";
            this.gridpc.SetRow(this.chkHabilitar, 0);
            this.chkHabilitar.Size = new System.Drawing.Size(203, 20);
            this.chkHabilitar.TabIndex = 15;
            // 
            // txtRUC
            // 
            this.gridpc.SetColumn(this.txtRUC, 1);
            this.txtRUC.Location = new System.Drawing.Point(110, 29);
            this.txtRUC.Name = "txtRUC";
            this.gridpc.SetRow(this.txtRUC, 1);
            this.txtRUC.Size = new System.Drawing.Size(96, 20);
            this.txtRUC.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.gridpc.SetColumn(this.label1, 0);
            this.label1.Location = new System.Drawing.Point(3, 32);
            this.label1.Name = "label1";
            this.gridpc.SetRow(this.label1, 1);
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "RUC";
            // 
            // txtpcClave
            // 
            this.gridpc.SetColumn(this.txtpcClave, 3);
            this.txtpcClave.Location = new System.Drawing.Point(274, 81);
            this.txtpcClave.Name = "txtpcClave";
            this.gridpc.SetRow(this.txtpcClave, 3);
            this.txtpcClave.Size = new System.Drawing.Size(171, 20);
            this.txtpcClave.TabIndex = 11;
            // 
            // txtpcUsuario
            // 
            this.gridpc.SetColumn(this.txtpcUsuario, 3);
            this.txtpcUsuario.Location = new System.Drawing.Point(274, 55);
            this.txtpcUsuario.Name = "txtpcUsuario";
            this.gridpc.SetRow(this.txtpcUsuario, 2);
            this.txtpcUsuario.Size = new System.Drawing.Size(171, 20);
            this.txtpcUsuario.TabIndex = 10;
            // 
            // txtpcRubro
            // 
            this.gridpc.SetColumn(this.txtpcRubro, 3);
            this.txtpcRubro.Location = new System.Drawing.Point(274, 29);
            this.txtpcRubro.Name = "txtpcRubro";
            this.gridpc.SetRow(this.txtpcRubro, 1);
            this.txtpcRubro.Size = new System.Drawing.Size(171, 20);
            this.txtpcRubro.TabIndex = 9;
            // 
            // txtpcCodigoCanal
            // 
            this.gridpc.SetColumn(this.txtpcCodigoCanal, 1);
            this.txtpcCodigoCanal.Location = new System.Drawing.Point(110, 107);
            this.txtpcCodigoCanal.Name = "txtpcCodigoCanal";
            this.gridpc.SetRow(this.txtpcCodigoCanal, 4);
            this.txtpcCodigoCanal.Size = new System.Drawing.Size(96, 20);
            this.txtpcCodigoCanal.TabIndex = 8;
            // 
            // txtpcNumContrato
            // 
            this.gridpc.SetColumn(this.txtpcNumContrato, 1);
            this.txtpcNumContrato.Location = new System.Drawing.Point(110, 81);
            this.txtpcNumContrato.Name = "txtpcNumContrato";
            this.gridpc.SetRow(this.txtpcNumContrato, 3);
            this.txtpcNumContrato.Size = new System.Drawing.Size(96, 20);
            this.txtpcNumContrato.TabIndex = 7;
            // 
            // txtpcCodigoEmpresa
            // 
            this.gridpc.SetColumn(this.txtpcCodigoEmpresa, 1);
            this.txtpcCodigoEmpresa.Location = new System.Drawing.Point(110, 55);
            this.txtpcCodigoEmpresa.Name = "txtpcCodigoEmpresa";
            this.gridpc.SetRow(this.txtpcCodigoEmpresa, 2);
            this.txtpcCodigoEmpresa.Size = new System.Drawing.Size(96, 20);
            this.txtpcCodigoEmpresa.TabIndex = 6;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.gridpc.SetColumn(this.label21, 2);
            this.label21.Location = new System.Drawing.Point(212, 84);
            this.label21.Name = "label21";
            this.gridpc.SetRow(this.label21, 3);
            this.label21.Size = new System.Drawing.Size(34, 13);
            this.label21.TabIndex = 5;
            this.label21.Text = "Clave";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.gridpc.SetColumn(this.label20, 2);
            this.label20.Location = new System.Drawing.Point(212, 58);
            this.label20.Name = "label20";
            this.gridpc.SetRow(this.label20, 2);
            this.label20.Size = new System.Drawing.Size(43, 13);
            this.label20.TabIndex = 4;
            this.label20.Text = "Usuario";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.gridpc.SetColumn(this.label19, 2);
            this.label19.Location = new System.Drawing.Point(212, 32);
            this.label19.Name = "label19";
            this.gridpc.SetRow(this.label19, 1);
            this.label19.Size = new System.Drawing.Size(36, 13);
            this.label19.TabIndex = 3;
            this.label19.Text = "Rubro";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.gridpc.SetColumn(this.label10, 0);
            this.label10.Location = new System.Drawing.Point(3, 110);
            this.label10.Name = "label10";
            this.gridpc.SetRow(this.label10, 4);
            this.label10.Size = new System.Drawing.Size(70, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Codigo Canal";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.gridpc.SetColumn(this.label6, 0);
            this.label6.Location = new System.Drawing.Point(3, 84);
            this.label6.Name = "label6";
            this.gridpc.SetRow(this.label6, 3);
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Numero Contrato";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.gridpc.SetColumn(this.label4, 0);
            this.label4.Location = new System.Drawing.Point(3, 58);
            this.label4.Name = "label4";
            this.gridpc.SetRow(this.label4, 2);
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Codigo Empresa";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.gridpc.SetColumn(this.label2, 0);
            this.label2.Location = new System.Drawing.Point(3, 136);
            this.label2.Name = "label2";
            this.gridpc.SetRow(this.label2, 5);
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 37;
            this.label2.Text = "URL";
            // 
            // txtURL
            // 
            this.gridpc.SetColumn(this.txtURL, 1);
            this.gridpc.SetColumnSpan(this.txtURL, 4);
            this.txtURL.Location = new System.Drawing.Point(110, 133);
            this.txtURL.Name = "txtURL";
            this.gridpc.SetRow(this.txtURL, 5);
            this.txtURL.Size = new System.Drawing.Size(398, 20);
            this.txtURL.TabIndex = 38;
            // 
            // PuntaCarretasMallInterfaceSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl6);
            this.Name = "PuntaCarretasMallInterfaceSettingsPropertyPage";
            this.Size = new System.Drawing.Size(958, 679);
            this.Controls.SetChildIndex(this.groupControl6, 0);
            this.Controls.SetChildIndex(this.panelControl2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridpc)).EndInit();
            this.gridpc.ResumeLayout(false);
            this.gridpc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHabilitar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRUC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtpcClave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtpcUsuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtpcRubro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtpcCodigoCanal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtpcNumContrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtpcCodigoEmpresa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURL.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.Utils.Layout.TablePanel gridpc;
        private DevExpress.XtraEditors.TextEdit txtpcClave;
        private DevExpress.XtraEditors.TextEdit txtpcUsuario;
        private DevExpress.XtraEditors.TextEdit txtpcRubro;
        private DevExpress.XtraEditors.TextEdit txtpcCodigoCanal;
        private DevExpress.XtraEditors.TextEdit txtpcNumContrato;
        private DevExpress.XtraEditors.TextEdit txtpcCodigoEmpresa;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit txtRUC;
        private DevExpress.XtraEditors.CheckEdit chkHabilitar;
        private DevExpress.XtraEditors.TextEdit txtURL;
        private System.Windows.Forms.Label label2;
    }
}
