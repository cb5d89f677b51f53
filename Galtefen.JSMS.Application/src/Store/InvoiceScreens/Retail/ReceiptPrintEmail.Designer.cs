namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail {
    partial class ReceiptPrintEmail {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ComboBoxEdit cbPrinters;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtEMail;
        private DevExpress.XtraEditors.SimpleButton sbEmailReceipt;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiptPrintEmail));
            this.cbPrinters = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtEMail = new DevExpress.XtraEditors.TextEdit();
            this.sbEmailReceipt = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrinters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.cbPrinters.Properties.NullValuePrompt = resources.GetString("cbPrinters.Properties.NullValuePrompt");
            this.cbPrinters.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbPrinters.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtEMail
            // 
            resources.ApplyResources(this.txtEMail, "txtEMail");
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Properties.AccessibleDescription = resources.GetString("txtEMail.Properties.AccessibleDescription");
            this.txtEMail.Properties.AccessibleName = resources.GetString("txtEMail.Properties.AccessibleName");
            this.txtEMail.Properties.AutoHeight = ((bool)(resources.GetObject("txtEMail.Properties.AutoHeight")));
            this.txtEMail.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtEMail.Properties.Mask.AutoComplete")));
            this.txtEMail.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtEMail.Properties.Mask.BeepOnError")));
            this.txtEMail.Properties.Mask.EditMask = resources.GetString("txtEMail.Properties.Mask.EditMask");
            this.txtEMail.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtEMail.Properties.Mask.IgnoreMaskBlank")));
            this.txtEMail.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtEMail.Properties.Mask.MaskType")));
            this.txtEMail.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtEMail.Properties.Mask.PlaceHolder")));
            this.txtEMail.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtEMail.Properties.Mask.SaveLiteral")));
            this.txtEMail.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtEMail.Properties.Mask.ShowPlaceHolders")));
            this.txtEMail.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtEMail.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtEMail.Properties.NullValuePrompt = resources.GetString("txtEMail.Properties.NullValuePrompt");
            this.txtEMail.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtEMail.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // sbEmailReceipt
            // 
            resources.ApplyResources(this.sbEmailReceipt, "sbEmailReceipt");
            this.sbEmailReceipt.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.EmailReciept_32;
            this.sbEmailReceipt.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbEmailReceipt.ImageOptions.ImageIndex")));
            this.sbEmailReceipt.Name = "sbEmailReceipt";
            this.sbEmailReceipt.Click += new System.EventHandler(this.sbEmailReceipt_Click);
            // 
            // simpleButton2
            // 
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.PrintReceipt_32;
            this.simpleButton2.ImageOptions.ImageIndex = ((int)(resources.GetObject("simpleButton2.ImageOptions.ImageIndex")));
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // ReceiptPrintEmail
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbPrinters);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtEMail);
            this.Controls.Add(this.sbEmailReceipt);
            this.Controls.Add(this.simpleButton2);
            this.Name = "ReceiptPrintEmail";
            ((System.ComponentModel.ISupportInitialize)(this.cbPrinters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
