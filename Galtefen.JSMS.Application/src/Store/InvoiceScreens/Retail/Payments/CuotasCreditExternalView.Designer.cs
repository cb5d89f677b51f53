namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments
{
    partial class CuotasCreditExternalView
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CuotasCreditExternalView));
            this.lbPayment = new DevExpress.XtraEditors.LabelControl();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lbPaymentAmount = new DevExpress.XtraEditors.LabelControl();
            this.sbAccept = new DevExpress.XtraEditors.SimpleButton();
            this.lkupTypes = new DevExpress.XtraEditors.LookUpEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.txtInstallmentPayment = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtInstallments = new DevExpress.XtraEditors.TextEdit();
            this.txtNewPaymentAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtNewTotal = new DevExpress.XtraEditors.TextEdit();
            this.txtNewFinanceCharge = new DevExpress.XtraEditors.TextEdit();
            this.txtCurrentTotal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ckWithInstallments = new DevExpress.XtraEditors.CheckEdit();
            this.lblTransactionCode = new DevExpress.XtraEditors.LabelControl();
            this.txtTransactionNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtAuthorizationNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblAuthorizationNumber = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lkupTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInstallmentPayment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInstallments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPaymentAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewFinanceCharge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWithInstallments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransactionNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthorizationNumber.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPayment
            // 
            resources.ApplyResources(this.lbPayment, "lbPayment");
            this.lbPayment.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbPayment.Appearance.Font")));
            this.lbPayment.Appearance.Options.UseFont = true;
            this.lbPayment.Name = "lbPayment";
            // 
            // sbCancel
            // 
            resources.ApplyResources(this.sbCancel, "sbCancel");
            this.sbCancel.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Generic_CC_32_cancel;
            this.sbCancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // lbPaymentAmount
            // 
            resources.ApplyResources(this.lbPaymentAmount, "lbPaymentAmount");
            this.lbPaymentAmount.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbPaymentAmount.Appearance.Font")));
            this.lbPaymentAmount.Appearance.Options.UseFont = true;
            this.lbPaymentAmount.Name = "lbPaymentAmount";
            // 
            // sbAccept
            // 
            resources.ApplyResources(this.sbAccept, "sbAccept");
            this.sbAccept.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Generic_CC_32_accept;
            this.sbAccept.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbAccept.Name = "sbAccept";
            this.sbAccept.Click += new System.EventHandler(this.SbAccept_Click);
            // 
            // lkupTypes
            // 
            resources.ApplyResources(this.lkupTypes, "lkupTypes");
            this.lkupTypes.Name = "lkupTypes";
            this.lkupTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkupTypes.Properties.Buttons"))))});
            this.lkupTypes.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupTypes.Properties.Columns"), resources.GetString("lkupTypes.Properties.Columns1"), ((int)(resources.GetObject("lkupTypes.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupTypes.Properties.Columns3"))), resources.GetString("lkupTypes.Properties.Columns4"), ((bool)(resources.GetObject("lkupTypes.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupTypes.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupTypes.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupTypes.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupTypes.Properties.Columns9"), resources.GetString("lkupTypes.Properties.Columns10"))});
            this.lkupTypes.Properties.DisplayMember = "Title";
            this.lkupTypes.Properties.NullText = resources.GetString("lkupTypes.Properties.NullText");
            this.lkupTypes.Properties.SortColumnIndex = 15;
            this.lkupTypes.Properties.ValueMember = "id";
            this.lkupTypes.EditValueChanged += new System.EventHandler(this.lkupTypes_EditValueChanged);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.txtInstallmentPayment);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.txtInstallments);
            this.panelControl1.Controls.Add(this.txtNewPaymentAmount);
            this.panelControl1.Controls.Add(this.txtNewTotal);
            this.panelControl1.Controls.Add(this.txtNewFinanceCharge);
            this.panelControl1.Controls.Add(this.txtCurrentTotal);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Name = "panelControl1";
            // 
            // txtInstallmentPayment
            // 
            resources.ApplyResources(this.txtInstallmentPayment, "txtInstallmentPayment");
            this.txtInstallmentPayment.Name = "txtInstallmentPayment";
            this.txtInstallmentPayment.Properties.Appearance.Options.UseTextOptions = true;
            this.txtInstallmentPayment.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInstallmentPayment.Properties.Mask.EditMask = resources.GetString("txtInstallmentPayment.Properties.Mask.EditMask");
            this.txtInstallmentPayment.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtInstallmentPayment.Properties.Mask.MaskType")));
            this.txtInstallmentPayment.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtInstallmentPayment.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtInstallmentPayment.Properties.ReadOnly = true;
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.AllowHtmlString = true;
            this.labelControl6.Name = "labelControl6";
            // 
            // txtInstallments
            // 
            resources.ApplyResources(this.txtInstallments, "txtInstallments");
            this.txtInstallments.Name = "txtInstallments";
            this.txtInstallments.Properties.Appearance.Options.UseTextOptions = true;
            this.txtInstallments.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInstallments.Properties.Mask.EditMask = resources.GetString("txtInstallments.Properties.Mask.EditMask");
            this.txtInstallments.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtInstallments.Properties.Mask.MaskType")));
            this.txtInstallments.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtInstallments.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtInstallments.Properties.ReadOnly = true;
            // 
            // txtNewPaymentAmount
            // 
            resources.ApplyResources(this.txtNewPaymentAmount, "txtNewPaymentAmount");
            this.txtNewPaymentAmount.Name = "txtNewPaymentAmount";
            this.txtNewPaymentAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNewPaymentAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNewPaymentAmount.Properties.Mask.EditMask = resources.GetString("txtNewPaymentAmount.Properties.Mask.EditMask");
            this.txtNewPaymentAmount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtNewPaymentAmount.Properties.Mask.MaskType")));
            this.txtNewPaymentAmount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtNewPaymentAmount.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtNewPaymentAmount.Properties.ReadOnly = true;
            // 
            // txtNewTotal
            // 
            resources.ApplyResources(this.txtNewTotal, "txtNewTotal");
            this.txtNewTotal.Name = "txtNewTotal";
            this.txtNewTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNewTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNewTotal.Properties.Mask.EditMask = resources.GetString("txtNewTotal.Properties.Mask.EditMask");
            this.txtNewTotal.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtNewTotal.Properties.Mask.MaskType")));
            this.txtNewTotal.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtNewTotal.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtNewTotal.Properties.ReadOnly = true;
            // 
            // txtNewFinanceCharge
            // 
            resources.ApplyResources(this.txtNewFinanceCharge, "txtNewFinanceCharge");
            this.txtNewFinanceCharge.Name = "txtNewFinanceCharge";
            this.txtNewFinanceCharge.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNewFinanceCharge.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNewFinanceCharge.Properties.Mask.EditMask = resources.GetString("txtNewFinanceCharge.Properties.Mask.EditMask");
            this.txtNewFinanceCharge.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtNewFinanceCharge.Properties.Mask.MaskType")));
            this.txtNewFinanceCharge.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtNewFinanceCharge.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtNewFinanceCharge.Properties.ReadOnly = true;
            // 
            // txtCurrentTotal
            // 
            resources.ApplyResources(this.txtCurrentTotal, "txtCurrentTotal");
            this.txtCurrentTotal.Name = "txtCurrentTotal";
            this.txtCurrentTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCurrentTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCurrentTotal.Properties.Mask.EditMask = resources.GetString("txtCurrentTotal.Properties.Mask.EditMask");
            this.txtCurrentTotal.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCurrentTotal.Properties.Mask.MaskType")));
            this.txtCurrentTotal.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCurrentTotal.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCurrentTotal.Properties.ReadOnly = true;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.AllowHtmlString = true;
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.AllowHtmlString = true;
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.AllowHtmlString = true;
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ckWithInstallments
            // 
            resources.ApplyResources(this.ckWithInstallments, "ckWithInstallments");
            this.ckWithInstallments.Name = "ckWithInstallments";
            this.ckWithInstallments.Properties.Caption = resources.GetString("ckWithInstallments.Properties.Caption");
            this.ckWithInstallments.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.ckWithInstallments.Properties.DisplayValueChecked = resources.GetString("ckWithInstallments.Properties.DisplayValueChecked");
            this.ckWithInstallments.Properties.DisplayValueGrayed = resources.GetString("ckWithInstallments.Properties.DisplayValueGrayed");
            this.ckWithInstallments.Properties.DisplayValueUnchecked = resources.GetString("ckWithInstallments.Properties.DisplayValueUnchecked");
            this.ckWithInstallments.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWithInstallments.Properties.GlyphVerticalAlignment")));
            this.ckWithInstallments.CheckedChanged += new System.EventHandler(this.ckWithInstallments_CheckedChanged);
            // 
            // lblTransactionCode
            // 
            resources.ApplyResources(this.lblTransactionCode, "lblTransactionCode");
            this.lblTransactionCode.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblTransactionCode.Appearance.Font")));
            this.lblTransactionCode.Appearance.Options.UseFont = true;
            this.lblTransactionCode.Name = "lblTransactionCode";
            // 
            // txtTransactionNumber
            // 
            resources.ApplyResources(this.txtTransactionNumber, "txtTransactionNumber");
            this.txtTransactionNumber.Name = "txtTransactionNumber";
            // 
            // txtAuthorizationNumber
            // 
            resources.ApplyResources(this.txtAuthorizationNumber, "txtAuthorizationNumber");
            this.txtAuthorizationNumber.Name = "txtAuthorizationNumber";
            // 
            // lblAuthorizationNumber
            // 
            resources.ApplyResources(this.lblAuthorizationNumber, "lblAuthorizationNumber");
            this.lblAuthorizationNumber.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblAuthorizationNumber.Appearance.Font")));
            this.lblAuthorizationNumber.Appearance.Options.UseFont = true;
            this.lblAuthorizationNumber.Name = "lblAuthorizationNumber";
            // 
            // CuotasCreditExternalView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txtAuthorizationNumber);
            this.Controls.Add(this.lblAuthorizationNumber);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.lkupTypes);
            this.Controls.Add(this.txtTransactionNumber);
            this.Controls.Add(this.lblTransactionCode);
            this.Controls.Add(this.ckWithInstallments);
            this.Controls.Add(this.sbAccept);
            this.Controls.Add(this.lbPaymentAmount);
            this.Controls.Add(this.sbCancel);
            this.Controls.Add(this.lbPayment);
            this.Name = "CuotasCreditExternalView";
            ((System.ComponentModel.ISupportInitialize)(this.lkupTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInstallmentPayment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInstallments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPaymentAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewFinanceCharge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWithInstallments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransactionNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthorizationNumber.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbPayment;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.LabelControl lbPaymentAmount;
        private DevExpress.XtraEditors.SimpleButton sbAccept;
        private DevExpress.XtraEditors.LookUpEdit lkupTypes;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtNewPaymentAmount;
        private DevExpress.XtraEditors.TextEdit txtNewTotal;
        private DevExpress.XtraEditors.TextEdit txtNewFinanceCharge;
        private DevExpress.XtraEditors.TextEdit txtCurrentTotal;
        private DevExpress.XtraEditors.CheckEdit ckWithInstallments;
        private DevExpress.XtraEditors.TextEdit txtInstallments;
        private DevExpress.XtraEditors.TextEdit txtInstallmentPayment;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lblTransactionCode;
        private DevExpress.XtraEditors.TextEdit txtTransactionNumber;
        private DevExpress.XtraEditors.TextEdit txtAuthorizationNumber;
        private DevExpress.XtraEditors.LabelControl lblAuthorizationNumber;
    }
}
