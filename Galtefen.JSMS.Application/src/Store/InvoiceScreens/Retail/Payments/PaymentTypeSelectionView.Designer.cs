namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments
{
    partial class PaymentTypeSelectionView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentTypeSelectionView));
            this.sbOther = new DevExpress.XtraEditors.SimpleButton();
            this.sbGiftCard = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.lblPaymentAMt = new DevExpress.XtraEditors.LabelControl();
            this.txtPaymentAmount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.sbCheck = new DevExpress.XtraEditors.SimpleButton();
            this.sbCreditCard = new DevExpress.XtraEditors.SimpleButton();
            this.sbCash = new DevExpress.XtraEditors.SimpleButton();
            this.sbVerifone = new DevExpress.XtraEditors.SimpleButton();
            this.sbStoreCredit = new DevExpress.XtraEditors.SimpleButton();
            this.sbDebit = new DevExpress.XtraEditors.SimpleButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.sbVoucher = new DevExpress.XtraEditors.SimpleButton();
            this.sbCreditNotes = new DevExpress.XtraEditors.SimpleButton();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.leCurrencies = new DevExpress.XtraEditors.LookUpEdit();
            this.currenciesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.lblExchangeRate = new DevExpress.XtraEditors.LabelControl();
            this.lblExchangeRateValue = new DevExpress.XtraEditors.LabelControl();
            this.lblLocalCurrencyCode = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentAmount.Properties)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leCurrencies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currenciesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // sbOther
            // 
            resources.ApplyResources(this.sbOther, "sbOther");
            this.sbOther.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.OtherPaymentType_32;
            this.sbOther.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbOther.Name = "sbOther";
            this.sbOther.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // sbGiftCard
            // 
            resources.ApplyResources(this.sbGiftCard, "sbGiftCard");
            this.sbGiftCard.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Generic_CC_32;
            this.sbGiftCard.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbGiftCard.Name = "sbGiftCard";
            this.sbGiftCard.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Cancel_24;
            this.simpleButton1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // lblPaymentAMt
            // 
            resources.ApplyResources(this.lblPaymentAMt, "lblPaymentAMt");
            this.lblPaymentAMt.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPaymentAMt.Appearance.Font")));
            this.lblPaymentAMt.Appearance.Options.UseFont = true;
            this.lblPaymentAMt.Name = "lblPaymentAMt";
            // 
            // txtPaymentAmount
            // 
            resources.ApplyResources(this.txtPaymentAmount, "txtPaymentAmount");
            this.txtPaymentAmount.Name = "txtPaymentAmount";
            this.txtPaymentAmount.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtPaymentAmount.Properties.Appearance.Font")));
            this.txtPaymentAmount.Properties.Appearance.Options.UseFont = true;
            this.txtPaymentAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPaymentAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPaymentAmount.Properties.Mask.EditMask = resources.GetString("txtPaymentAmount.Properties.Mask.EditMask");
            this.txtPaymentAmount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPaymentAmount.Properties.Mask.MaskType")));
            this.txtPaymentAmount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPaymentAmount.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Name = "labelControl1";
            // 
            // sbCheck
            // 
            resources.ApplyResources(this.sbCheck, "sbCheck");
            this.sbCheck.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Check_32;
            this.sbCheck.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbCheck.Name = "sbCheck";
            this.sbCheck.Click += new System.EventHandler(this.sbCheck_Click);
            // 
            // sbCreditCard
            // 
            resources.ApplyResources(this.sbCreditCard, "sbCreditCard");
            this.sbCreditCard.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Credit_card_32;
            this.sbCreditCard.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbCreditCard.Name = "sbCreditCard";
            this.sbCreditCard.Click += new System.EventHandler(this.sbCreditCard_Click);
            // 
            // sbCash
            // 
            resources.ApplyResources(this.sbCash, "sbCash");
            this.sbCash.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Cash_32;
            this.sbCash.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbCash.Name = "sbCash";
            this.sbCash.Click += new System.EventHandler(this.sbCash_Click);
            // 
            // sbVerifone
            // 
            resources.ApplyResources(this.sbVerifone, "sbVerifone");
            this.sbVerifone.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.PinPad_32;
            this.sbVerifone.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbVerifone.Name = "sbVerifone";
            this.sbVerifone.Click += new System.EventHandler(this.sbVerifone_Click);
            // 
            // sbStoreCredit
            // 
            resources.ApplyResources(this.sbStoreCredit, "sbStoreCredit");
            this.sbStoreCredit.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.storecredit_32;
            this.sbStoreCredit.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbStoreCredit.Name = "sbStoreCredit";
            this.sbStoreCredit.Click += new System.EventHandler(this.sbStoreCredit_Click);
            // 
            // sbDebit
            // 
            resources.ApplyResources(this.sbDebit, "sbDebit");
            this.sbDebit.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Generic_CC_32;
            this.sbDebit.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbDebit.Name = "sbDebit";
            this.sbDebit.Click += new System.EventHandler(this.sbDebit_Click);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.sbVerifone);
            this.flowLayoutPanel1.Controls.Add(this.sbCreditCard);
            this.flowLayoutPanel1.Controls.Add(this.sbCheck);
            this.flowLayoutPanel1.Controls.Add(this.sbStoreCredit);
            this.flowLayoutPanel1.Controls.Add(this.sbCash);
            this.flowLayoutPanel1.Controls.Add(this.sbGiftCard);
            this.flowLayoutPanel1.Controls.Add(this.sbOther);
            this.flowLayoutPanel1.Controls.Add(this.sbDebit);
            this.flowLayoutPanel1.Controls.Add(this.sbVoucher);
            this.flowLayoutPanel1.Controls.Add(this.sbCreditNotes);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // sbVoucher
            // 
            resources.ApplyResources(this.sbVoucher, "sbVoucher");
            this.sbVoucher.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.SheetItem_24;
            this.sbVoucher.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbVoucher.Name = "sbVoucher";
            this.sbVoucher.Click += new System.EventHandler(this.sbVoucher_Click);
            // 
            // sbCreditNotes
            // 
            resources.ApplyResources(this.sbCreditNotes, "sbCreditNotes");
            this.sbCreditNotes.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.SheetItem_24;
            this.sbCreditNotes.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbCreditNotes.Name = "sbCreditNotes";
            this.sbCreditNotes.Click += new System.EventHandler(this.SbCreditNotes_Click);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(PaymentTypeSelectionViewModel);
            // 
            // leCurrencies
            // 
            resources.ApplyResources(this.leCurrencies, "leCurrencies");
            this.leCurrencies.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "PaymentCurrency", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.leCurrencies.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "CurrencyDropdownEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.leCurrencies.Name = "leCurrencies";
            this.leCurrencies.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("leCurrencies.Properties.Appearance.Font")));
            this.leCurrencies.Properties.Appearance.Options.UseFont = true;
            this.leCurrencies.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.leCurrencies.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leCurrencies.Properties.Buttons"))))});
            this.leCurrencies.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leCurrencies.Properties.Columns"), resources.GetString("leCurrencies.Properties.Columns1"), ((int)(resources.GetObject("leCurrencies.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("leCurrencies.Properties.Columns3"))), resources.GetString("leCurrencies.Properties.Columns4"), ((bool)(resources.GetObject("leCurrencies.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("leCurrencies.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("leCurrencies.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("leCurrencies.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leCurrencies.Properties.Columns9"), resources.GetString("leCurrencies.Properties.Columns10"), ((int)(resources.GetObject("leCurrencies.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("leCurrencies.Properties.Columns12"))), resources.GetString("leCurrencies.Properties.Columns13"), ((bool)(resources.GetObject("leCurrencies.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("leCurrencies.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("leCurrencies.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("leCurrencies.Properties.Columns17")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leCurrencies.Properties.Columns18"), resources.GetString("leCurrencies.Properties.Columns19"), ((int)(resources.GetObject("leCurrencies.Properties.Columns20"))), ((DevExpress.Utils.FormatType)(resources.GetObject("leCurrencies.Properties.Columns21"))), resources.GetString("leCurrencies.Properties.Columns22"), ((bool)(resources.GetObject("leCurrencies.Properties.Columns23"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("leCurrencies.Properties.Columns24"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("leCurrencies.Properties.Columns25"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("leCurrencies.Properties.Columns26"))))});
            this.leCurrencies.Properties.DataSource = this.currenciesBindingSource;
            this.leCurrencies.Properties.DisplayMember = "CurrencyCode";
            this.leCurrencies.Properties.ValueMember = "CurrencyCode";
            // 
            // currenciesBindingSource
            // 
            this.currenciesBindingSource.DataMember = "Currencies";
            this.currenciesBindingSource.DataSource = this.bindingSource1;
            // 
            // bindingSource2
            // 
            this.bindingSource2.DataSource = this.currenciesBindingSource;
            // 
            // lblExchangeRate
            // 
            resources.ApplyResources(this.lblExchangeRate, "lblExchangeRate");
            this.lblExchangeRate.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "IsForeignCurrencyPayment", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblExchangeRate.Name = "lblExchangeRate";
            // 
            // lblExchangeRateValue
            // 
            resources.ApplyResources(this.lblExchangeRateValue, "lblExchangeRateValue");
            this.lblExchangeRateValue.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "IsForeignCurrencyPayment", true));
            this.lblExchangeRateValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ExchangeRateValue", true));
            this.lblExchangeRateValue.Name = "lblExchangeRateValue";
            // 
            // lblLocalCurrencyCode
            // 
            resources.ApplyResources(this.lblLocalCurrencyCode, "lblLocalCurrencyCode");
            this.lblLocalCurrencyCode.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "IsForeignCurrencyPayment", true));
            this.lblLocalCurrencyCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "LocalCurrencyCode", true));
            this.lblLocalCurrencyCode.Name = "lblLocalCurrencyCode";
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "LocalCurrencyAmount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource1, "IsForeignCurrencyPayment", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit1.Properties.Appearance.Font")));
            this.textEdit1.Properties.Appearance.Options.UseFont = true;
            this.textEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit1.Properties.Mask.EditMask = resources.GetString("textEdit1.Properties.Mask.EditMask");
            this.textEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit1.Properties.Mask.MaskType")));
            this.textEdit1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.EditValueChanged += new System.EventHandler(this.textEdit1_EditValueChanged);
            // 
            // PaymentTypeSelectionView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.lblLocalCurrencyCode);
            this.Controls.Add(this.lblExchangeRateValue);
            this.Controls.Add(this.lblExchangeRate);
            this.Controls.Add(this.leCurrencies);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.lblPaymentAMt);
            this.Controls.Add(this.txtPaymentAmount);
            this.Controls.Add(this.labelControl1);
            this.Name = "PaymentTypeSelectionView";
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentAmount.Properties)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leCurrencies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currenciesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton sbCash;
        private DevExpress.XtraEditors.SimpleButton sbCreditCard;
        private DevExpress.XtraEditors.SimpleButton sbCheck;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtPaymentAmount;
        private DevExpress.XtraEditors.LabelControl lblPaymentAMt;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton sbGiftCard;
        private DevExpress.XtraEditors.SimpleButton sbOther;
        private DevExpress.XtraEditors.SimpleButton sbVerifone;
        private DevExpress.XtraEditors.SimpleButton sbStoreCredit;
        private DevExpress.XtraEditors.SimpleButton sbDebit;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton sbVoucher;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.LookUpEdit leCurrencies;
        private System.Windows.Forms.BindingSource bindingSource2;
        private System.Windows.Forms.BindingSource currenciesBindingSource;
        private DevExpress.XtraEditors.LabelControl lblExchangeRate;
        private DevExpress.XtraEditors.LabelControl lblExchangeRateValue;
        private DevExpress.XtraEditors.LabelControl lblLocalCurrencyCode;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.SimpleButton sbCreditNotes;
    }
}
