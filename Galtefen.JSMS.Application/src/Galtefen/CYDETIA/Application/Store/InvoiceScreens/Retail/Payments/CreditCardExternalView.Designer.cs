namespace Galtefen.CYDETIA.Application.Store.InvoiceScreens.Retail.Payments
{
    partial class CreditCardExternalView
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditCardExternalView));
            this.lbPayment = new DevExpress.XtraEditors.LabelControl();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lbPaymentAmount = new DevExpress.XtraEditors.LabelControl();
            this.btnAmex = new DevExpress.XtraEditors.SimpleButton();
            this.btnVisa = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnDiners = new DevExpress.XtraEditors.SimpleButton();
            this.btnDiscover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.lblTransactionCode = new DevExpress.XtraEditors.LabelControl();
            this.txtTransactionCode = new DevExpress.XtraEditors.TextEdit();
            this.txtAuthorizationCode = new DevExpress.XtraEditors.TextEdit();
            this.lblAuthorizationCode = new DevExpress.XtraEditors.LabelControl();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.txtLastFourDigits = new DevExpress.XtraEditors.TextEdit();
            this.txtFirstFourDigits = new DevExpress.XtraEditors.TextEdit();
            this.lblLastFourDigits = new System.Windows.Forms.Label();
            this.lblFirstFourDigits = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransactionCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthorizationCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastFourDigits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstFourDigits.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPayment
            // 
            this.lbPayment.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbPayment.Appearance.Font")));
            this.lbPayment.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lbPayment, 0);
            this.tablePanel1.SetColumnSpan(this.lbPayment, 2);
            resources.ApplyResources(this.lbPayment, "lbPayment");
            this.lbPayment.Name = "lbPayment";
            this.tablePanel1.SetRow(this.lbPayment, 0);
            // 
            // sbCancel
            // 
            resources.ApplyResources(this.sbCancel, "sbCancel");
            this.sbCancel.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.Generic_CC_32_cancel;
            this.sbCancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // lbPaymentAmount
            // 
            this.lbPaymentAmount.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbPaymentAmount.Appearance.Font")));
            this.lbPaymentAmount.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lbPaymentAmount, 2);
            resources.ApplyResources(this.lbPaymentAmount, "lbPaymentAmount");
            this.lbPaymentAmount.Name = "lbPaymentAmount";
            this.tablePanel1.SetRow(this.lbPaymentAmount, 0);
            // 
            // btnAmex
            // 
            resources.ApplyResources(this.btnAmex, "btnAmex");
            this.btnAmex.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.Amex_32;
            this.btnAmex.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAmex.Name = "btnAmex";
            this.btnAmex.Click += new System.EventHandler(this.btnAmex_Click);
            // 
            // btnVisa
            // 
            resources.ApplyResources(this.btnVisa, "btnVisa");
            this.btnVisa.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.Credit_card_32;
            this.btnVisa.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnVisa.Name = "btnVisa";
            this.btnVisa.Click += new System.EventHandler(this.btnVisa_Click);
            // 
            // simpleButton3
            // 
            resources.ApplyResources(this.simpleButton3, "simpleButton3");
            this.simpleButton3.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.Mastercard32;
            this.simpleButton3.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // btnDiners
            // 
            resources.ApplyResources(this.btnDiners, "btnDiners");
            this.btnDiners.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.Generic_CC_32;
            this.btnDiners.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDiners.Name = "btnDiners";
            this.btnDiners.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // btnDiscover
            // 
            resources.ApplyResources(this.btnDiscover, "btnDiscover");
            this.btnDiscover.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.Discover_32;
            this.btnDiscover.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDiscover.Name = "btnDiscover";
            this.btnDiscover.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.ClaveIcon;
            this.simpleButton1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // lblTransactionCode
            // 
            this.lblTransactionCode.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblTransactionCode.Appearance.Font")));
            this.lblTransactionCode.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblTransactionCode, 0);
            resources.ApplyResources(this.lblTransactionCode, "lblTransactionCode");
            this.lblTransactionCode.Name = "lblTransactionCode";
            this.tablePanel1.SetRow(this.lblTransactionCode, 2);
            // 
            // txtTransactionCode
            // 
            this.tablePanel1.SetColumn(this.txtTransactionCode, 1);
            resources.ApplyResources(this.txtTransactionCode, "txtTransactionCode");
            this.txtTransactionCode.Name = "txtTransactionCode";
            this.tablePanel1.SetRow(this.txtTransactionCode, 2);
            // 
            // txtAuthorizationCode
            // 
            this.tablePanel1.SetColumn(this.txtAuthorizationCode, 1);
            resources.ApplyResources(this.txtAuthorizationCode, "txtAuthorizationCode");
            this.txtAuthorizationCode.Name = "txtAuthorizationCode";
            this.tablePanel1.SetRow(this.txtAuthorizationCode, 1);
            // 
            // lblAuthorizationCode
            // 
            this.lblAuthorizationCode.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblAuthorizationCode.Appearance.Font")));
            this.lblAuthorizationCode.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblAuthorizationCode, 0);
            resources.ApplyResources(this.lblAuthorizationCode, "lblAuthorizationCode");
            this.lblAuthorizationCode.Name = "lblAuthorizationCode";
            this.tablePanel1.SetRow(this.lblAuthorizationCode, 1);
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 39.55F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30.53F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 39.92F)});
            this.tablePanel1.Controls.Add(this.txtLastFourDigits);
            this.tablePanel1.Controls.Add(this.txtFirstFourDigits);
            this.tablePanel1.Controls.Add(this.lblLastFourDigits);
            this.tablePanel1.Controls.Add(this.lblFirstFourDigits);
            this.tablePanel1.Controls.Add(this.lbPayment);
            this.tablePanel1.Controls.Add(this.lblTransactionCode);
            this.tablePanel1.Controls.Add(this.lblAuthorizationCode);
            this.tablePanel1.Controls.Add(this.txtAuthorizationCode);
            this.tablePanel1.Controls.Add(this.txtTransactionCode);
            this.tablePanel1.Controls.Add(this.lbPaymentAmount);
            resources.ApplyResources(this.tablePanel1, "tablePanel1");
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            // 
            // txtLastFourDigits
            // 
            this.tablePanel1.SetColumn(this.txtLastFourDigits, 1);
            resources.ApplyResources(this.txtLastFourDigits, "txtLastFourDigits");
            this.txtLastFourDigits.Name = "txtLastFourDigits";
            this.txtLastFourDigits.Properties.MaxLength = 4;
            this.tablePanel1.SetRow(this.txtLastFourDigits, 4);
            // 
            // txtFirstFourDigits
            // 
            this.tablePanel1.SetColumn(this.txtFirstFourDigits, 1);
            resources.ApplyResources(this.txtFirstFourDigits, "txtFirstFourDigits");
            this.txtFirstFourDigits.Name = "txtFirstFourDigits";
            this.txtFirstFourDigits.Properties.MaxLength = 4;
            this.tablePanel1.SetRow(this.txtFirstFourDigits, 3);
            // 
            // lblLastFourDigits
            // 
            resources.ApplyResources(this.lblLastFourDigits, "lblLastFourDigits");
            this.tablePanel1.SetColumn(this.lblLastFourDigits, 0);
            this.lblLastFourDigits.Name = "lblLastFourDigits";
            this.tablePanel1.SetRow(this.lblLastFourDigits, 4);
            // 
            // lblFirstFourDigits
            // 
            resources.ApplyResources(this.lblFirstFourDigits, "lblFirstFourDigits");
            this.tablePanel1.SetColumn(this.lblFirstFourDigits, 0);
            this.lblFirstFourDigits.Name = "lblFirstFourDigits";
            this.tablePanel1.SetRow(this.lblFirstFourDigits, 3);
            // 
            // CreditCardExternalView
            // 
            this.Controls.Add(this.tablePanel1);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.btnDiscover);
            this.Controls.Add(this.btnDiners);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.btnVisa);
            this.Controls.Add(this.btnAmex);
            this.Controls.Add(this.sbCancel);
            this.Name = "CreditCardExternalView";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.txtTransactionCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthorizationCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastFourDigits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstFourDigits.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbPayment;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.LabelControl lbPaymentAmount;
        private DevExpress.XtraEditors.SimpleButton btnAmex;
        private DevExpress.XtraEditors.SimpleButton btnVisa;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton btnDiners;
        private DevExpress.XtraEditors.SimpleButton btnDiscover;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl lblTransactionCode;
        private DevExpress.XtraEditors.TextEdit txtTransactionCode;
        private DevExpress.XtraEditors.TextEdit txtAuthorizationCode;
        private DevExpress.XtraEditors.LabelControl lblAuthorizationCode;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.TextEdit txtLastFourDigits;
        private DevExpress.XtraEditors.TextEdit txtFirstFourDigits;
        private System.Windows.Forms.Label lblLastFourDigits;
        private System.Windows.Forms.Label lblFirstFourDigits;
    }
}
