namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    partial class GenerateVoucherForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenerateVoucherForm));
            this.sbGenerateVoucher = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtInvoiceNumber = new System.Windows.Forms.TextBox();
            this.txtInvoiceTotal = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // sbGenerateVoucher
            // 
            resources.ApplyResources(this.sbGenerateVoucher, "sbGenerateVoucher");
            this.sbGenerateVoucher.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbGenerateVoucher.ImageOptions.ImageIndex")));
            this.sbGenerateVoucher.Name = "sbGenerateVoucher";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtInvoiceNumber
            // 
            resources.ApplyResources(this.txtInvoiceNumber, "txtInvoiceNumber");
            this.txtInvoiceNumber.Name = "txtInvoiceNumber";
            // 
            // txtInvoiceTotal
            // 
            resources.ApplyResources(this.txtInvoiceTotal, "txtInvoiceTotal");
            this.txtInvoiceTotal.Name = "txtInvoiceTotal";
            // 
            // GenerateVoucherForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtInvoiceTotal);
            this.Controls.Add(this.txtInvoiceNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.sbGenerateVoucher);
            this.Name = "GenerateVoucherForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton sbGenerateVoucher;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtInvoiceNumber;
        private System.Windows.Forms.TextBox txtInvoiceTotal;
    }
}
