namespace Galtefen.JSMS.Application.TabControls.Popups
{
    partial class UltraCierreTda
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UltraCierreTda));
            this.btnArqueo = new DevExpress.XtraEditors.SimpleButton();
            this.btnFacturaGlobal = new DevExpress.XtraEditors.SimpleButton();
            this.btnFormasPago = new DevExpress.XtraEditors.SimpleButton();
            this.btnVentas = new DevExpress.XtraEditors.SimpleButton();
            this.txtFechaCierre = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnArqueo
            // 
            this.btnArqueo.Appearance.Options.UseTextOptions = true;
            this.btnArqueo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnArqueo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnArqueo.ImageOptions.Image")));
            this.btnArqueo.Location = new System.Drawing.Point(44, 82);
            this.btnArqueo.Name = "btnArqueo";
            this.btnArqueo.Size = new System.Drawing.Size(102, 53);
            this.btnArqueo.TabIndex = 0;
            this.btnArqueo.Text = "Arqueo";
            this.btnArqueo.Click += new System.EventHandler(this.BtnArqueo_Click);
            // 
            // btnFacturaGlobal
            // 
            this.btnFacturaGlobal.Appearance.Options.UseTextOptions = true;
            this.btnFacturaGlobal.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFacturaGlobal.Enabled = false;
            this.btnFacturaGlobal.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnFacturaGlobal.ImageOptions.Image")));
            this.btnFacturaGlobal.Location = new System.Drawing.Point(166, 82);
            this.btnFacturaGlobal.Name = "btnFacturaGlobal";
            this.btnFacturaGlobal.Size = new System.Drawing.Size(102, 53);
            this.btnFacturaGlobal.TabIndex = 1;
            this.btnFacturaGlobal.Text = "Factura Global";
            this.btnFacturaGlobal.Click += new System.EventHandler(this.BtnFacturaGlobal_Click);
            // 
            // btnFormasPago
            // 
            this.btnFormasPago.Appearance.Options.UseTextOptions = true;
            this.btnFormasPago.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFormasPago.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnFormasPago.ImageOptions.Image")));
            this.btnFormasPago.Location = new System.Drawing.Point(407, 82);
            this.btnFormasPago.Name = "btnFormasPago";
            this.btnFormasPago.Size = new System.Drawing.Size(102, 53);
            this.btnFormasPago.TabIndex = 3;
            this.btnFormasPago.Text = "Envío Formas de Pago";
            this.btnFormasPago.Click += new System.EventHandler(this.BtnFormasPago_Click);
            // 
            // btnVentas
            // 
            this.btnVentas.Appearance.Options.UseTextOptions = true;
            this.btnVentas.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnVentas.Enabled = false;
            this.btnVentas.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnVentas.ImageOptions.Image")));
            this.btnVentas.Location = new System.Drawing.Point(286, 82);
            this.btnVentas.Name = "btnVentas";
            this.btnVentas.Size = new System.Drawing.Size(102, 53);
            this.btnVentas.TabIndex = 2;
            this.btnVentas.Text = "Envío de Ventas";
            this.btnVentas.Click += new System.EventHandler(this.BtnVentas_Click);
            // 
            // txtFechaCierre
            // 
            this.txtFechaCierre.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtFechaCierre.Location = new System.Drawing.Point(215, 37);
            this.txtFechaCierre.Name = "txtFechaCierre";
            this.txtFechaCierre.Size = new System.Drawing.Size(294, 27);
            this.txtFechaCierre.TabIndex = 4;
            this.txtFechaCierre.Value = new System.DateTime(2020, 11, 13, 13, 40, 46, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 16F);
            this.label1.Location = new System.Drawing.Point(39, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 27);
            this.label1.TabIndex = 5;
            this.label1.Text = "Fecha de cierre:";
            // 
            // UltraCierreTda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 172);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFechaCierre);
            this.Controls.Add(this.btnFormasPago);
            this.Controls.Add(this.btnVentas);
            this.Controls.Add(this.btnFacturaGlobal);
            this.Controls.Add(this.btnArqueo);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("UltraCierreTda.IconOptions.Icon")));
            this.Name = "UltraCierreTda";
            this.Text = "Cierre de Tienda";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnArqueo;
        private DevExpress.XtraEditors.SimpleButton btnFacturaGlobal;
        private DevExpress.XtraEditors.SimpleButton btnFormasPago;
        private DevExpress.XtraEditors.SimpleButton btnVentas;
        private System.Windows.Forms.DateTimePicker txtFechaCierre;
        private System.Windows.Forms.Label label1;
    }
}
