namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments
{
    partial class PaymentInfoTopPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentInfoTopPanel));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblExchangeRate = new DevExpress.XtraEditors.LabelControl();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.lblAmountDescription = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtAmountToApply = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblLocalCurrencyCode = new DevExpress.XtraEditors.LabelControl();
            this.lblExchangeRateValue = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountToApply.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.lblExchangeRate);
            this.panelControl1.Controls.Add(this.lblAmountDescription);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.txtAmountToApply);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.lblLocalCurrencyCode);
            this.panelControl1.Controls.Add(this.lblExchangeRateValue);
            this.panelControl1.Name = "panelControl1";
            // 
            // lblExchangeRate
            // 
            resources.ApplyResources(this.lblExchangeRate, "lblExchangeRate");
            this.lblExchangeRate.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "IsForeignCurrency", true));
            this.lblExchangeRate.Name = "lblExchangeRate";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(BasePaymentViewModel);
            // 
            // lblAmountDescription
            // 
            resources.ApplyResources(this.lblAmountDescription, "lblAmountDescription");
            this.lblAmountDescription.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblAmountDescription.Appearance.Font")));
            this.lblAmountDescription.Appearance.Options.UseFont = true;
            this.lblAmountDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "PaymentAmountLabelText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblAmountDescription.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.bindingSource1, "PaymentAmountLabelColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblAmountDescription.Name = "lblAmountDescription";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ForeignCurrencyCode", true));
            this.labelControl2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "IsForeignCurrency", true));
            this.labelControl2.Name = "labelControl2";
            // 
            // txtAmountToApply
            // 
            resources.ApplyResources(this.txtAmountToApply, "txtAmountToApply");
            this.txtAmountToApply.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "PaymentAmount", true));
            this.txtAmountToApply.Name = "txtAmountToApply";
            this.txtAmountToApply.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtAmountToApply.Properties.Appearance.Font")));
            this.txtAmountToApply.Properties.Appearance.Options.UseFont = true;
            this.txtAmountToApply.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAmountToApply.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAmountToApply.Properties.DisplayFormat.FormatString = "c2";
            this.txtAmountToApply.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmountToApply.Properties.Mask.EditMask = resources.GetString("txtAmountToApply.Properties.Mask.EditMask");
            this.txtAmountToApply.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtAmountToApply.Properties.Mask.MaskType")));
            this.txtAmountToApply.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtAmountToApply.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtAmountToApply.Properties.ReadOnly = true;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "LocalCurrencyValue", true));
            this.labelControl1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "IsForeignCurrency", true));
            this.labelControl1.Name = "labelControl1";
            // 
            // lblLocalCurrencyCode
            // 
            resources.ApplyResources(this.lblLocalCurrencyCode, "lblLocalCurrencyCode");
            this.lblLocalCurrencyCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "LocalCurrencyCode", true));
            this.lblLocalCurrencyCode.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "IsForeignCurrency", true));
            this.lblLocalCurrencyCode.Name = "lblLocalCurrencyCode";
            // 
            // lblExchangeRateValue
            // 
            resources.ApplyResources(this.lblExchangeRateValue, "lblExchangeRateValue");
            this.lblExchangeRateValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ExchangeRate", true));
            this.lblExchangeRateValue.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "IsForeignCurrency", true));
            this.lblExchangeRateValue.Name = "lblExchangeRateValue";
            // 
            // PaymentInfoTopPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "PaymentInfoTopPanel";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountToApply.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtAmountToApply;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblLocalCurrencyCode;
        private DevExpress.XtraEditors.LabelControl lblExchangeRateValue;
        private DevExpress.XtraEditors.LabelControl lblExchangeRate;
        private System.Windows.Forms.BindingSource bindingSource1;
        internal DevExpress.XtraEditors.LabelControl lblAmountDescription;
    }
}
