namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Argentina.FiscalPrinter
{
    partial class ArFiscalPrinterGeneralSettingsPropertyPage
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
            this.spFacturaBMinimum = new DevExpress.XtraEditors.SpinEdit();
            this.lblFacturaBMinimum = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spFacturaBMinimum.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFacturaBMinimum
            // 
            this.lblFacturaBMinimum.Location = new System.Drawing.Point(20, 23);
            this.lblFacturaBMinimum.Name = "lblFacturaBMinimum";
            this.lblFacturaBMinimum.Size = new System.Drawing.Size(190, 13);
            this.lblFacturaBMinimum.TabIndex = 0;
            this.lblFacturaBMinimum.Text = "Factura B: customer data over";
            // 
            // spFacturaBMinimum
            // 
            this.spFacturaBMinimum.Location = new System.Drawing.Point(220, 20);
            this.spFacturaBMinimum.Name = "spFacturaBMinimum";
            this.spFacturaBMinimum.Size = new System.Drawing.Size(300, 20);
            this.spFacturaBMinimum.TabIndex = 1;
            // 
            // ArFiscalPrinterGeneralSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lblFacturaBMinimum);
            this.Controls.Add(this.spFacturaBMinimum);
            this.Name = "ArFiscalPrinterGeneralSettingsPropertyPage";
            this.Size = new System.Drawing.Size(560, 66);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spFacturaBMinimum.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SpinEdit spFacturaBMinimum;
        private DevExpress.XtraEditors.LabelControl lblFacturaBMinimum;
    }
}
