namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments
{
    partial class CashPaymentNewView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.DropDownButton CashDrawerDropdownButton;
        private DevExpress.XtraEditors.CheckEdit ckTakeSignature;
        private DevExpress.XtraEditors.TextEdit txtChangeDue;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.LabelControl lblChangeDue;
        private DevExpress.XtraEditors.SimpleButton sbAccept;
        private DevExpress.XtraEditors.TextEdit txtCashReceived;
        private DevExpress.XtraEditors.LabelControl lblAmountReceived;
        /// <summary>
        /// The designer types this against the view model class only for design time; the
        /// constructor with the view model replaces it with the live instance.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// The designer sets a type as the panel's data source; the injected constructor sets the
        /// view model instance at run time.
        /// </summary>
        private PaymentInfoTopPanel paymentInfoTopPanel1;
        private DevExpress.XtraEditors.LabelControl lblExchangeRate;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblLocalCurrencyCode;
        private DevExpress.XtraEditors.LabelControl lblExchangeRateValue;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container is released here; child controls added to Controls are disposed
            // by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Must run even when components is null so the base control still releases its own
            // handles and children.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashPaymentNewView));
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.CashDrawerDropdownButton = new DevExpress.XtraEditors.DropDownButton();
            this.ckTakeSignature = new DevExpress.XtraEditors.CheckEdit();
            this.txtChangeDue = new DevExpress.XtraEditors.TextEdit();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblChangeDue = new DevExpress.XtraEditors.LabelControl();
            this.sbAccept = new DevExpress.XtraEditors.SimpleButton();
            this.txtCashReceived = new DevExpress.XtraEditors.TextEdit();
            this.lblAmountReceived = new DevExpress.XtraEditors.LabelControl();
            this.paymentInfoTopPanel1 = new Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments.PaymentInfoTopPanel();
            this.lblExchangeRate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblLocalCurrencyCode = new DevExpress.XtraEditors.LabelControl();
            this.lblExchangeRateValue = new DevExpress.XtraEditors.LabelControl();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckTakeSignature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChangeDue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashReceived.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            this.labelControl3.AllowHtmlString = true;
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "CashReceivedErrorText", true));
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.UseMnemonic = false;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments.CashPaymentNewViewModel);
            // 
            // CashDrawerDropdownButton
            // 
            resources.ApplyResources(this.CashDrawerDropdownButton, "CashDrawerDropdownButton");
            this.CashDrawerDropdownButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.SplitButton;
            this.CashDrawerDropdownButton.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.cdrawer48;
            this.CashDrawerDropdownButton.Name = "CashDrawerDropdownButton";
            this.CashDrawerDropdownButton.Click += new System.EventHandler(this.CashDrawerDropdownButton_Click);
            // 
            // ckTakeSignature
            // 
            this.ckTakeSignature.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "CaptureSignatureInTerminal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ckTakeSignature.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "IsCaptureSignalInTerminalVisible", true));
            resources.ApplyResources(this.ckTakeSignature, "ckTakeSignature");
            this.ckTakeSignature.Name = "ckTakeSignature";
            this.ckTakeSignature.Properties.Caption = resources.GetString("ckTakeSignature.Properties.Caption");
            // 
            // txtChangeDue
            // 
            this.txtChangeDue.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "ChangeDue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtChangeDue.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "ChangeDueVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.txtChangeDue, "txtChangeDue");
            this.txtChangeDue.Name = "txtChangeDue";
            this.txtChangeDue.Properties.AllowFocused = false;
            this.txtChangeDue.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtChangeDue.Properties.Appearance.Font")));
            this.txtChangeDue.Properties.Appearance.Options.UseFont = true;
            this.txtChangeDue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtChangeDue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtChangeDue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtChangeDue.Properties.DisplayFormat.FormatString = "c2";
            this.txtChangeDue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtChangeDue.Properties.Mask.EditMask = resources.GetString("txtChangeDue.Properties.Mask.EditMask");
            this.txtChangeDue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtChangeDue.Properties.Mask.MaskType")));
            this.txtChangeDue.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtChangeDue.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtChangeDue.Properties.ReadOnly = true;
            // 
            // sbCancel
            // 
            resources.ApplyResources(this.sbCancel, "sbCancel");
            this.sbCancel.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Cash_cancel_32;
            this.sbCancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // lblChangeDue
            // 
            this.lblChangeDue.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "ChangeDueVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.lblChangeDue, "lblChangeDue");
            this.lblChangeDue.Name = "lblChangeDue";
            // 
            // sbAccept
            // 
            resources.ApplyResources(this.sbAccept, "sbAccept");
            this.sbAccept.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource1, "CanAccept", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.sbAccept.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Cash_accept_32;
            this.sbAccept.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbAccept.Name = "sbAccept";
            this.sbAccept.Click += new System.EventHandler(this.sbAccept_Click);
            // 
            // txtCashReceived
            // 
            this.txtCashReceived.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "CashReceived", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCashReceived.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", this.bindingSource1, "CashReceivedIsReadOnly", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.txtCashReceived, "txtCashReceived");
            this.txtCashReceived.Name = "txtCashReceived";
            this.txtCashReceived.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtCashReceived.Properties.Appearance.Font")));
            this.txtCashReceived.Properties.Appearance.Options.UseFont = true;
            this.txtCashReceived.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCashReceived.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCashReceived.Properties.DisplayFormat.FormatString = "c2";
            this.txtCashReceived.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCashReceived.Properties.Mask.EditMask = resources.GetString("txtCashReceived.Properties.Mask.EditMask");
            this.txtCashReceived.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCashReceived.Properties.Mask.MaskType")));
            this.txtCashReceived.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCashReceived.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // lblAmountReceived
            // 
            this.lblAmountReceived.Appearance.Options.UseTextOptions = true;
            this.lblAmountReceived.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblAmountReceived, "lblAmountReceived");
            this.lblAmountReceived.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AmountReceivedText", true));
            this.lblAmountReceived.Name = "lblAmountReceived";
            this.lblAmountReceived.Click += new System.EventHandler(this.lblAmountReceived_Click);
            // 
            // paymentInfoTopPanel1
            // 
            resources.ApplyResources(this.paymentInfoTopPanel1, "paymentInfoTopPanel1");
            this.paymentInfoTopPanel1.DataSource = typeof(Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments.BasePaymentViewModel);
            this.paymentInfoTopPanel1.Name = "paymentInfoTopPanel1";
            // 
            // lblExchangeRate
            // 
            this.lblExchangeRate.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "IsForeignCurrency", true));
            resources.ApplyResources(this.lblExchangeRate, "lblExchangeRate");
            this.lblExchangeRate.Name = "lblExchangeRate";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ChangeDueOriginal", true));
            this.labelControl1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "ChangeDueOriginalVisible", true));
            this.labelControl1.Name = "labelControl1";
            // 
            // lblLocalCurrencyCode
            // 
            this.lblLocalCurrencyCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "LocalCurrencyCode", true));
            this.lblLocalCurrencyCode.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "IsForeignCurrency", true));
            resources.ApplyResources(this.lblLocalCurrencyCode, "lblLocalCurrencyCode");
            this.lblLocalCurrencyCode.Name = "lblLocalCurrencyCode";
            // 
            // lblExchangeRateValue
            // 
            this.lblExchangeRateValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ExchangeRate", true));
            this.lblExchangeRateValue.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "IsForeignCurrency", true));
            resources.ApplyResources(this.lblExchangeRateValue, "lblExchangeRateValue");
            this.lblExchangeRateValue.Name = "lblExchangeRateValue";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ForeignCurrencyCode", true));
            this.labelControl2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "IsForeignCurrency", true));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // CashPaymentNewView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblExchangeRate);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblLocalCurrencyCode);
            this.Controls.Add(this.lblExchangeRateValue);
            this.Controls.Add(this.paymentInfoTopPanel1);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.CashDrawerDropdownButton);
            this.Controls.Add(this.ckTakeSignature);
            this.Controls.Add(this.txtChangeDue);
            this.Controls.Add(this.sbCancel);
            this.Controls.Add(this.lblChangeDue);
            this.Controls.Add(this.sbAccept);
            this.Controls.Add(this.txtCashReceived);
            this.Controls.Add(this.lblAmountReceived);
            this.Name = "CashPaymentNewView";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckTakeSignature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChangeDue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashReceived.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
