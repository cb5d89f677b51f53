namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments {
    partial class CashPaymentView {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashPaymentView));
            this.lblAmountReceived = new DevExpress.XtraEditors.LabelControl();
            this.txtCashReceived = new DevExpress.XtraEditors.TextEdit();
            this.sbAccept = new DevExpress.XtraEditors.SimpleButton();
            this.lblChangeDue = new DevExpress.XtraEditors.LabelControl();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblAmountDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtAmountToApply = new DevExpress.XtraEditors.TextEdit();
            this.txtChangeDue = new DevExpress.XtraEditors.TextEdit();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.ckTakeSignature = new DevExpress.XtraEditors.CheckEdit();
            this.dropDownButton1 = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtCashReceived.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountToApply.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChangeDue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckTakeSignature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAmountReceived
            // 
            resources.ApplyResources(this.lblAmountReceived, "lblAmountReceived");
            this.lblAmountReceived.Appearance.Options.UseTextOptions = true;
            this.lblAmountReceived.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblAmountReceived.Name = "lblAmountReceived";
            // 
            // txtCashReceived
            // 
            resources.ApplyResources(this.txtCashReceived, "txtCashReceived");
            this.txtCashReceived.Name = "txtCashReceived";
            this.txtCashReceived.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCashReceived.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCashReceived.Properties.DisplayFormat.FormatString = "c2";
            this.txtCashReceived.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCashReceived.Properties.Mask.EditMask = resources.GetString("txtCashReceived.Properties.Mask.EditMask");
            this.txtCashReceived.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCashReceived.Properties.Mask.MaskType")));
            this.txtCashReceived.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCashReceived.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCashReceived.EditValueChanged += new System.EventHandler(this.txtCashReceived_EditValueChanged);
            // 
            // sbAccept
            // 
            resources.ApplyResources(this.sbAccept, "sbAccept");
            this.sbAccept.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Cash_accept_32;
            this.sbAccept.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbAccept.Name = "sbAccept";
            this.sbAccept.Click += new System.EventHandler(this.sbAccept_Click);
            // 
            // lblChangeDue
            // 
            resources.ApplyResources(this.lblChangeDue, "lblChangeDue");
            this.lblChangeDue.Name = "lblChangeDue";
            // 
            // sbCancel
            // 
            resources.ApplyResources(this.sbCancel, "sbCancel");
            this.sbCancel.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Cash_cancel_32;
            this.sbCancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // lblAmountDescription
            // 
            resources.ApplyResources(this.lblAmountDescription, "lblAmountDescription");
            this.lblAmountDescription.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblAmountDescription.Appearance.Font")));
            this.lblAmountDescription.Appearance.Options.UseFont = true;
            this.lblAmountDescription.Name = "lblAmountDescription";
            // 
            // txtAmountToApply
            // 
            resources.ApplyResources(this.txtAmountToApply, "txtAmountToApply");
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
            this.txtAmountToApply.EditValueChanged += new System.EventHandler(this.txtAmountToApply_EditValueChanged);
            // 
            // txtChangeDue
            // 
            resources.ApplyResources(this.txtChangeDue, "txtChangeDue");
            this.txtChangeDue.Name = "txtChangeDue";
            this.txtChangeDue.Properties.AllowFocused = false;
            this.txtChangeDue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtChangeDue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtChangeDue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtChangeDue.Properties.DisplayFormat.FormatString = "c2";
            this.txtChangeDue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtChangeDue.Properties.Mask.EditMask = resources.GetString("txtChangeDue.Properties.Mask.EditMask");
            this.txtChangeDue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtChangeDue.Properties.Mask.MaskType")));
            this.txtChangeDue.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtChangeDue.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtChangeDue.Properties.ReadOnly = true;
            this.txtChangeDue.EditValueChanged += new System.EventHandler(this.txtChangeDue_EditValueChanged);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // ckTakeSignature
            // 
            resources.ApplyResources(this.ckTakeSignature, "ckTakeSignature");
            this.ckTakeSignature.Name = "ckTakeSignature";
            this.ckTakeSignature.Properties.Caption = resources.GetString("ckTakeSignature.Properties.Caption");
            this.ckTakeSignature.Properties.DisplayValueChecked = resources.GetString("ckTakeSignature.Properties.DisplayValueChecked");
            this.ckTakeSignature.Properties.DisplayValueGrayed = resources.GetString("ckTakeSignature.Properties.DisplayValueGrayed");
            this.ckTakeSignature.Properties.DisplayValueUnchecked = resources.GetString("ckTakeSignature.Properties.DisplayValueUnchecked");
            this.ckTakeSignature.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckTakeSignature.Properties.GlyphVerticalAlignment")));
            // 
            // dropDownButton1
            // 
            resources.ApplyResources(this.dropDownButton1, "dropDownButton1");
            this.dropDownButton1.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.dropDownButton1.DropDownControl = this.popupMenu1;
            this.dropDownButton1.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.cdrawer48;
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.Click += new System.EventHandler(this.dropDownButton1_Click);
            // 
            // popupMenu1
            // 
            this.popupMenu1.Name = "popupMenu1";
            // 
            // CashPaymentView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dropDownButton1);
            this.Controls.Add(this.ckTakeSignature);
            this.Controls.Add(this.txtChangeDue);
            this.Controls.Add(this.txtAmountToApply);
            this.Controls.Add(this.lblAmountDescription);
            this.Controls.Add(this.sbCancel);
            this.Controls.Add(this.lblChangeDue);
            this.Controls.Add(this.sbAccept);
            this.Controls.Add(this.txtCashReceived);
            this.Controls.Add(this.lblAmountReceived);
            this.Name = "CashPaymentView";
            ((System.ComponentModel.ISupportInitialize)(this.txtCashReceived.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountToApply.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChangeDue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckTakeSignature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblAmountReceived;
        private DevExpress.XtraEditors.TextEdit txtCashReceived;
        private DevExpress.XtraEditors.SimpleButton sbAccept;
        private DevExpress.XtraEditors.LabelControl lblChangeDue;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.LabelControl lblAmountDescription;
        private DevExpress.XtraEditors.TextEdit txtAmountToApply;
        private DevExpress.XtraEditors.TextEdit txtChangeDue;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.CheckEdit ckTakeSignature;
        private DevExpress.XtraEditors.DropDownButton dropDownButton1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
    }
}
