namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.LineItemDetail
{
    partial class BackOutTaxDiscountForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackOutTaxDiscountForm));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.txtAmount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtDiscountAmount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtDiscountTax = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtTotal = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscountAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscountTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl1.Appearance.FontSizeDelta")));
            this.labelControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl1.Appearance.FontStyleDelta")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Accept_16;
            this.simpleButton1.ImageOptions.ImageIndex = ((int)(resources.GetObject("simpleButton1.ImageOptions.ImageIndex")));
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Cancel_12;
            this.simpleButton2.ImageOptions.ImageIndex = ((int)(resources.GetObject("simpleButton2.ImageOptions.ImageIndex")));
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // txtAmount
            // 
            resources.ApplyResources(this.txtAmount, "txtAmount");
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Properties.AccessibleDescription = resources.GetString("txtAmount.Properties.AccessibleDescription");
            this.txtAmount.Properties.AccessibleName = resources.GetString("txtAmount.Properties.AccessibleName");
            this.txtAmount.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtAmount.Properties.Appearance.FontSizeDelta")));
            this.txtAmount.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("txtAmount.Properties.Appearance.FontStyleDelta")));
            this.txtAmount.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtAmount.Properties.Appearance.GradientMode")));
            this.txtAmount.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtAmount.Properties.Appearance.Image")));
            this.txtAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAmount.Properties.AutoHeight = ((bool)(resources.GetObject("txtAmount.Properties.AutoHeight")));
            this.txtAmount.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtAmount.Properties.Mask.AutoComplete")));
            this.txtAmount.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtAmount.Properties.Mask.BeepOnError")));
            this.txtAmount.Properties.Mask.EditMask = resources.GetString("txtAmount.Properties.Mask.EditMask");
            this.txtAmount.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtAmount.Properties.Mask.IgnoreMaskBlank")));
            this.txtAmount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtAmount.Properties.Mask.MaskType")));
            this.txtAmount.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtAmount.Properties.Mask.PlaceHolder")));
            this.txtAmount.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtAmount.Properties.Mask.SaveLiteral")));
            this.txtAmount.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtAmount.Properties.Mask.ShowPlaceHolders")));
            this.txtAmount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtAmount.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtAmount.Properties.NullValuePrompt = resources.GetString("txtAmount.Properties.NullValuePrompt");
            this.txtAmount.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtAmount.Properties.NullValuePromptShowForEmptyValue")));
            this.txtAmount.EditValueChanged += new System.EventHandler(this.txtAmount_EditValueChanged);
            this.txtAmount.Validated += new System.EventHandler(this.txtAmount_Validated);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtDiscountAmount
            // 
            resources.ApplyResources(this.txtDiscountAmount, "txtDiscountAmount");
            this.txtDiscountAmount.Name = "txtDiscountAmount";
            this.txtDiscountAmount.Properties.AccessibleDescription = resources.GetString("txtDiscountAmount.Properties.AccessibleDescription");
            this.txtDiscountAmount.Properties.AccessibleName = resources.GetString("txtDiscountAmount.Properties.AccessibleName");
            this.txtDiscountAmount.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtDiscountAmount.Properties.Appearance.FontSizeDelta")));
            this.txtDiscountAmount.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("txtDiscountAmount.Properties.Appearance.FontStyleDelta")));
            this.txtDiscountAmount.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtDiscountAmount.Properties.Appearance.GradientMode")));
            this.txtDiscountAmount.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtDiscountAmount.Properties.Appearance.Image")));
            this.txtDiscountAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDiscountAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDiscountAmount.Properties.AutoHeight = ((bool)(resources.GetObject("txtDiscountAmount.Properties.AutoHeight")));
            this.txtDiscountAmount.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtDiscountAmount.Properties.Mask.AutoComplete")));
            this.txtDiscountAmount.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtDiscountAmount.Properties.Mask.BeepOnError")));
            this.txtDiscountAmount.Properties.Mask.EditMask = resources.GetString("txtDiscountAmount.Properties.Mask.EditMask");
            this.txtDiscountAmount.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtDiscountAmount.Properties.Mask.IgnoreMaskBlank")));
            this.txtDiscountAmount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtDiscountAmount.Properties.Mask.MaskType")));
            this.txtDiscountAmount.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtDiscountAmount.Properties.Mask.PlaceHolder")));
            this.txtDiscountAmount.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtDiscountAmount.Properties.Mask.SaveLiteral")));
            this.txtDiscountAmount.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtDiscountAmount.Properties.Mask.ShowPlaceHolders")));
            this.txtDiscountAmount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtDiscountAmount.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtDiscountAmount.Properties.NullValuePrompt = resources.GetString("txtDiscountAmount.Properties.NullValuePrompt");
            this.txtDiscountAmount.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtDiscountAmount.Properties.NullValuePromptShowForEmptyValue")));
            this.txtDiscountAmount.Properties.ReadOnly = true;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // txtDiscountTax
            // 
            resources.ApplyResources(this.txtDiscountTax, "txtDiscountTax");
            this.txtDiscountTax.Name = "txtDiscountTax";
            this.txtDiscountTax.Properties.AccessibleDescription = resources.GetString("txtDiscountTax.Properties.AccessibleDescription");
            this.txtDiscountTax.Properties.AccessibleName = resources.GetString("txtDiscountTax.Properties.AccessibleName");
            this.txtDiscountTax.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtDiscountTax.Properties.Appearance.FontSizeDelta")));
            this.txtDiscountTax.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("txtDiscountTax.Properties.Appearance.FontStyleDelta")));
            this.txtDiscountTax.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtDiscountTax.Properties.Appearance.GradientMode")));
            this.txtDiscountTax.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtDiscountTax.Properties.Appearance.Image")));
            this.txtDiscountTax.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDiscountTax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDiscountTax.Properties.AutoHeight = ((bool)(resources.GetObject("txtDiscountTax.Properties.AutoHeight")));
            this.txtDiscountTax.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtDiscountTax.Properties.Mask.AutoComplete")));
            this.txtDiscountTax.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtDiscountTax.Properties.Mask.BeepOnError")));
            this.txtDiscountTax.Properties.Mask.EditMask = resources.GetString("txtDiscountTax.Properties.Mask.EditMask");
            this.txtDiscountTax.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtDiscountTax.Properties.Mask.IgnoreMaskBlank")));
            this.txtDiscountTax.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtDiscountTax.Properties.Mask.MaskType")));
            this.txtDiscountTax.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtDiscountTax.Properties.Mask.PlaceHolder")));
            this.txtDiscountTax.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtDiscountTax.Properties.Mask.SaveLiteral")));
            this.txtDiscountTax.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtDiscountTax.Properties.Mask.ShowPlaceHolders")));
            this.txtDiscountTax.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtDiscountTax.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtDiscountTax.Properties.NullValuePrompt = resources.GetString("txtDiscountTax.Properties.NullValuePrompt");
            this.txtDiscountTax.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtDiscountTax.Properties.NullValuePromptShowForEmptyValue")));
            this.txtDiscountTax.Properties.ReadOnly = true;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // txtTotal
            // 
            resources.ApplyResources(this.txtTotal, "txtTotal");
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Properties.AccessibleDescription = resources.GetString("txtTotal.Properties.AccessibleDescription");
            this.txtTotal.Properties.AccessibleName = resources.GetString("txtTotal.Properties.AccessibleName");
            this.txtTotal.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtTotal.Properties.Appearance.FontSizeDelta")));
            this.txtTotal.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("txtTotal.Properties.Appearance.FontStyleDelta")));
            this.txtTotal.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtTotal.Properties.Appearance.GradientMode")));
            this.txtTotal.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtTotal.Properties.Appearance.Image")));
            this.txtTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotal.Properties.AutoHeight = ((bool)(resources.GetObject("txtTotal.Properties.AutoHeight")));
            this.txtTotal.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtTotal.Properties.Mask.AutoComplete")));
            this.txtTotal.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtTotal.Properties.Mask.BeepOnError")));
            this.txtTotal.Properties.Mask.EditMask = resources.GetString("txtTotal.Properties.Mask.EditMask");
            this.txtTotal.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtTotal.Properties.Mask.IgnoreMaskBlank")));
            this.txtTotal.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtTotal.Properties.Mask.MaskType")));
            this.txtTotal.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtTotal.Properties.Mask.PlaceHolder")));
            this.txtTotal.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtTotal.Properties.Mask.SaveLiteral")));
            this.txtTotal.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtTotal.Properties.Mask.ShowPlaceHolders")));
            this.txtTotal.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtTotal.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtTotal.Properties.NullValuePrompt = resources.GetString("txtTotal.Properties.NullValuePrompt");
            this.txtTotal.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtTotal.Properties.NullValuePromptShowForEmptyValue")));
            this.txtTotal.Properties.ReadOnly = true;
            // 
            // BackOutTaxDiscountForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtDiscountTax);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtDiscountAmount);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.labelControl1);
            this.Name = "BackOutTaxDiscountForm";
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscountAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscountTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.TextEdit txtAmount;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtDiscountAmount;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtDiscountTax;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtTotal;
    }
}
