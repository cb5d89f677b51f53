namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Receipts
{
    partial class ReceiptPrintForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiptPrintForm));
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.ckPreview = new DevExpress.XtraEditors.CheckEdit();
            this.lblReceiptPrinter = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerEmail = new DevExpress.XtraEditors.TextEdit();
            this.sbEmailReceipt = new DevExpress.XtraEditors.SimpleButton();
            this.sbPrintReceipt = new DevExpress.XtraEditors.SimpleButton();
            this.cbPrinters = new DevExpress.XtraEditors.LookUpEdit();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.receiptEmailBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.ckPreview.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrinters.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton2
            // 
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.SheetItem_add_24;
            this.simpleButton2.ImageOptions.ImageIndex = ((int)(resources.GetObject("simpleButton2.ImageOptions.ImageIndex")));
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // ckPreview
            // 
            resources.ApplyResources(this.ckPreview, "ckPreview");
            this.ckPreview.Name = "ckPreview";
            this.ckPreview.Properties.AccessibleDescription = resources.GetString("ckPreview.Properties.AccessibleDescription");
            this.ckPreview.Properties.AccessibleName = resources.GetString("ckPreview.Properties.AccessibleName");
            this.ckPreview.Properties.AutoHeight = ((bool)(resources.GetObject("ckPreview.Properties.AutoHeight")));
            this.ckPreview.Properties.Caption = resources.GetString("ckPreview.Properties.Caption");
            this.ckPreview.Properties.DisplayValueChecked = resources.GetString("ckPreview.Properties.DisplayValueChecked");
            this.ckPreview.Properties.DisplayValueGrayed = resources.GetString("ckPreview.Properties.DisplayValueGrayed");
            this.ckPreview.Properties.DisplayValueUnchecked = resources.GetString("ckPreview.Properties.DisplayValueUnchecked");
            this.ckPreview.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckPreview.Properties.GlyphVerticalAlignment")));
            // 
            // lblReceiptPrinter
            // 
            resources.ApplyResources(this.lblReceiptPrinter, "lblReceiptPrinter");
            this.lblReceiptPrinter.Name = "lblReceiptPrinter";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtCustomerEmail
            // 
            resources.ApplyResources(this.txtCustomerEmail, "txtCustomerEmail");
            this.txtCustomerEmail.Name = "txtCustomerEmail";
            this.txtCustomerEmail.Properties.AccessibleDescription = resources.GetString("txtCustomerEmail.Properties.AccessibleDescription");
            this.txtCustomerEmail.Properties.AccessibleName = resources.GetString("txtCustomerEmail.Properties.AccessibleName");
            this.txtCustomerEmail.Properties.AutoHeight = ((bool)(resources.GetObject("txtCustomerEmail.Properties.AutoHeight")));
            this.txtCustomerEmail.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtCustomerEmail.Properties.Mask.AutoComplete")));
            this.txtCustomerEmail.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtCustomerEmail.Properties.Mask.BeepOnError")));
            this.txtCustomerEmail.Properties.Mask.EditMask = resources.GetString("txtCustomerEmail.Properties.Mask.EditMask");
            this.txtCustomerEmail.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtCustomerEmail.Properties.Mask.IgnoreMaskBlank")));
            this.txtCustomerEmail.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCustomerEmail.Properties.Mask.MaskType")));
            this.txtCustomerEmail.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtCustomerEmail.Properties.Mask.PlaceHolder")));
            this.txtCustomerEmail.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtCustomerEmail.Properties.Mask.SaveLiteral")));
            this.txtCustomerEmail.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtCustomerEmail.Properties.Mask.ShowPlaceHolders")));
            this.txtCustomerEmail.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCustomerEmail.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCustomerEmail.Properties.NullValuePrompt = resources.GetString("txtCustomerEmail.Properties.NullValuePrompt");
            this.txtCustomerEmail.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtCustomerEmail.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // sbEmailReceipt
            // 
            resources.ApplyResources(this.sbEmailReceipt, "sbEmailReceipt");
            this.sbEmailReceipt.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.EmailReciept_24;
            this.sbEmailReceipt.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbEmailReceipt.ImageOptions.ImageIndex")));
            this.sbEmailReceipt.Name = "sbEmailReceipt";
            this.sbEmailReceipt.Click += new System.EventHandler(this.sbEmailReceipt_Click);
            // 
            // sbPrintReceipt
            // 
            resources.ApplyResources(this.sbPrintReceipt, "sbPrintReceipt");
            this.sbPrintReceipt.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.PrintReceipt_24;
            this.sbPrintReceipt.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbPrintReceipt.ImageOptions.ImageIndex")));
            this.sbPrintReceipt.Name = "sbPrintReceipt";
            this.sbPrintReceipt.Click += new System.EventHandler(this.sbPrintReceipt_Click);
            // 
            // cbPrinters
            // 
            resources.ApplyResources(this.cbPrinters, "cbPrinters");
            this.cbPrinters.Name = "cbPrinters";
            this.cbPrinters.Properties.AccessibleDescription = resources.GetString("cbPrinters.Properties.AccessibleDescription");
            this.cbPrinters.Properties.AccessibleName = resources.GetString("cbPrinters.Properties.AccessibleName");
            this.cbPrinters.Properties.AutoHeight = ((bool)(resources.GetObject("cbPrinters.Properties.AutoHeight")));
            this.cbPrinters.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbPrinters.Properties.Buttons"))))});
            this.cbPrinters.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cbPrinters.Properties.Columns"), resources.GetString("cbPrinters.Properties.Columns1"))});
            this.cbPrinters.Properties.DisplayMember = "PrinterName";
            this.cbPrinters.Properties.NullText = resources.GetString("cbPrinters.Properties.NullText");
            this.cbPrinters.Properties.NullValuePrompt = resources.GetString("cbPrinters.Properties.NullValuePrompt");
            this.cbPrinters.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbPrinters.Properties.NullValuePromptShowForEmptyValue")));
            this.cbPrinters.Properties.PopupSizeable = false;
            this.cbPrinters.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cbPrinters.Properties.ValueMember = "PrinterId";
            // 
            // progressPanel1
            // 
            resources.ApplyResources(this.progressPanel1, "progressPanel1");
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.FontSizeDelta = ((int)(resources.GetObject("progressPanel1.Appearance.FontSizeDelta")));
            this.progressPanel1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("progressPanel1.Appearance.FontStyleDelta")));
            this.progressPanel1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressPanel1.Appearance.GradientMode")));
            this.progressPanel1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("progressPanel1.Appearance.Image")));
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.progressPanel1.AppearanceCaption.FontSizeDelta = ((int)(resources.GetObject("resource.FontSizeDelta")));
            this.progressPanel1.AppearanceCaption.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("resource.FontStyleDelta")));
            this.progressPanel1.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode")));
            this.progressPanel1.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.AppearanceDescription.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.progressPanel1.AppearanceDescription.FontSizeDelta = ((int)(resources.GetObject("resource.FontSizeDelta1")));
            this.progressPanel1.AppearanceDescription.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("resource.FontStyleDelta1")));
            this.progressPanel1.AppearanceDescription.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode1")));
            this.progressPanel1.AppearanceDescription.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            this.progressPanel1.AppearanceDescription.Options.UseFont = true;
            this.progressPanel1.BarAnimationElementThickness = 2;
            this.progressPanel1.Name = "progressPanel1";
            // 
            // receiptEmailBackgroundWorker
            // 
            this.receiptEmailBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.receiptEmailBackgroundWorker_DoWork);
            this.receiptEmailBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.receiptEmailBackgroundWorker_RunWorkerCompleted);
            // 
            // ReceiptPrintForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.ckPreview);
            this.Controls.Add(this.lblReceiptPrinter);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtCustomerEmail);
            this.Controls.Add(this.sbEmailReceipt);
            this.Controls.Add(this.sbPrintReceipt);
            this.Controls.Add(this.cbPrinters);
            this.Controls.Add(this.progressPanel1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReceiptPrintForm";
            this.Load += new System.EventHandler(this.ReceiptPrintForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ckPreview.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrinters.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.CheckEdit ckPreview;
        private DevExpress.XtraEditors.LabelControl lblReceiptPrinter;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtCustomerEmail;
        private DevExpress.XtraEditors.SimpleButton sbEmailReceipt;
        private DevExpress.XtraEditors.SimpleButton sbPrintReceipt;
        private DevExpress.XtraEditors.LookUpEdit cbPrinters;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private System.ComponentModel.BackgroundWorker receiptEmailBackgroundWorker;
    }
}
