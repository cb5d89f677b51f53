namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Receipts
{
    public partial class PaymentReceiptPrintForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private DevExpress.XtraEditors.CheckEdit ckPreview;
        private DevExpress.XtraEditors.LabelControl lblReceiptPrinter;
        private DevExpress.XtraEditors.SimpleButton sbPrintReceipt;
        private DevExpress.XtraEditors.LookUpEdit cbPrinters;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentReceiptPrintForm));
            this.ckPreview = new DevExpress.XtraEditors.CheckEdit();
            this.lblReceiptPrinter = new DevExpress.XtraEditors.LabelControl();
            this.sbPrintReceipt = new DevExpress.XtraEditors.SimpleButton();
            this.cbPrinters = new DevExpress.XtraEditors.LookUpEdit();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ckPreview.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrinters.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckPreview
            // 
            resources.ApplyResources(this.ckPreview, "ckPreview");
            this.ckPreview.Name = "ckPreview";
            this.ckPreview.Properties.Caption = resources.GetString("ckPreview.Properties.Caption");
            // 
            // lblReceiptPrinter
            // 
            resources.ApplyResources(this.lblReceiptPrinter, "lblReceiptPrinter");
            this.lblReceiptPrinter.Name = "lblReceiptPrinter";
            // 
            // sbPrintReceipt
            // 
            resources.ApplyResources(this.sbPrintReceipt, "sbPrintReceipt");
            this.sbPrintReceipt.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.PrintReceipt_24;
            this.sbPrintReceipt.Name = "sbPrintReceipt";
            this.sbPrintReceipt.Click += new System.EventHandler(this.sbPrintReceipt_Click);
            // 
            // cbPrinters
            // 
            resources.ApplyResources(this.cbPrinters, "cbPrinters");
            this.cbPrinters.Name = "cbPrinters";
            this.cbPrinters.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbPrinters.Properties.Buttons"))))});
            this.cbPrinters.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cbPrinters.Properties.Columns"), resources.GetString("cbPrinters.Properties.Columns1"))});
            this.cbPrinters.Properties.DisplayMember = "PrinterName";
            this.cbPrinters.Properties.NullText = resources.GetString("cbPrinters.Properties.NullText");
            this.cbPrinters.Properties.PopupSizeable = false;
            this.cbPrinters.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbPrinters.Properties.ValueMember = "PrinterId";
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.BarAnimationElementThickness = 2;
            resources.ApplyResources(this.progressPanel1, "progressPanel1");
            this.progressPanel1.Name = "progressPanel1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.ckPreview);
            this.Controls.Add(this.lblReceiptPrinter);
            this.Controls.Add(this.sbPrintReceipt);
            this.Controls.Add(this.cbPrinters);
            this.Name = "PaymentReceiptPrintForm";
            this.Load += new System.EventHandler(this.VoucherPrintForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ckPreview.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrinters.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
