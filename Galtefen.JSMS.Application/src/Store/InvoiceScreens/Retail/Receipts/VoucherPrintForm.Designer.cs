namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Receipts
{
    public partial class VoucherPrintForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private DevExpress.XtraEditors.CheckEdit ckPreview;
        private DevExpress.XtraEditors.LabelControl lblReceiptPrinter;
        private DevExpress.XtraEditors.SimpleButton sbPrintReceipt;
        private DevExpress.XtraEditors.LookUpEdit cbPrinters;
        private DevExpress.XtraWaitForm.ProgressPanel pnlProgress;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton sbClose;
        private DevExpress.XtraEditors.LabelControl labelControl1;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoucherPrintForm));
            this.ckPreview = new DevExpress.XtraEditors.CheckEdit();
            this.lblReceiptPrinter = new DevExpress.XtraEditors.LabelControl();
            this.sbPrintReceipt = new DevExpress.XtraEditors.SimpleButton();
            this.cbPrinters = new DevExpress.XtraEditors.LookUpEdit();
            this.pnlProgress = new DevExpress.XtraWaitForm.ProgressPanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.sbClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ckPreview.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrinters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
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
            // pnlProgress
            // 
            this.pnlProgress.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlProgress.Appearance.Options.UseBackColor = true;
            this.pnlProgress.BarAnimationElementThickness = 2;
            resources.ApplyResources(this.pnlProgress, "pnlProgress");
            this.pnlProgress.Name = "pnlProgress";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.sbClose);
            this.panelControl1.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // sbClose
            // 
            resources.ApplyResources(this.sbClose, "sbClose");
            this.sbClose.Name = "sbClose";
            this.sbClose.Click += new System.EventHandler(this.sbClose_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pnlProgress);
            this.Controls.Add(this.ckPreview);
            this.Controls.Add(this.lblReceiptPrinter);
            this.Controls.Add(this.sbPrintReceipt);
            this.Controls.Add(this.cbPrinters);
            this.Name = "VoucherPrintForm";
            this.Load += new System.EventHandler(this.VoucherPrintForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ckPreview.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrinters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
