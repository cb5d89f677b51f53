namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.InventoryOrdersPages
{
    partial class ReceivedOrderSettingsPropertyPage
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ckRequireInvoiceNumber = new DevExpress.XtraEditors.CheckEdit();
            this.txtInvoiceNumberMask = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ckUseMaskForInvoiceNumber = new DevExpress.XtraEditors.CheckEdit();
            this.peRequireInvoiceNumber = new DevExpress.XtraEditors.PictureEdit();
            this.peUseMaskForInvoiceNumber = new DevExpress.XtraEditors.PictureEdit();
            this.peInvoiceNumberMask = new DevExpress.XtraEditors.PictureEdit();
            this.ckCreateAdjustments = new DevExpress.XtraEditors.CheckEdit();
            this.peCreateAdjustments = new DevExpress.XtraEditors.PictureEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.peUniqueInvoiceNumber = new DevExpress.XtraEditors.PictureEdit();
            this.ckUniqueInvoiceNumber = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtUseMaskTest = new DevExpress.XtraEditors.TextEdit();
            this.peMetaDataReadOnly = new DevExpress.XtraEditors.PictureEdit();
            this.ckMetaDataReadOnly = new DevExpress.XtraEditors.CheckEdit();
            this.peClosePurchaseOrder = new DevExpress.XtraEditors.PictureEdit();
            this.ckClosePurchaseOrder = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckRequireInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNumberMask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseMaskForInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peRequireInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peUseMaskForInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peInvoiceNumberMask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckCreateAdjustments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peCreateAdjustments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peUniqueInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUniqueInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUseMaskTest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peMetaDataReadOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckMetaDataReadOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peClosePurchaseOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckClosePurchaseOrder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckRequireInvoiceNumber
            // 
            this.ckRequireInvoiceNumber.Location = new System.Drawing.Point(8, 26);
            this.ckRequireInvoiceNumber.Name = "ckRequireInvoiceNumber";
            this.ckRequireInvoiceNumber.Properties.Caption = "Require Invoice Number on Received Order";
            this.ckRequireInvoiceNumber.Size = new System.Drawing.Size(279, 20);
            this.ckRequireInvoiceNumber.TabIndex = 2;
            // 
            // txtInvoiceNumberMask
            // 
            this.txtInvoiceNumberMask.Location = new System.Drawing.Point(8, 130);
            this.txtInvoiceNumberMask.Name = "txtInvoiceNumberMask";
            this.txtInvoiceNumberMask.Size = new System.Drawing.Size(124, 20);
            this.txtInvoiceNumberMask.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 111);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(102, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Invoice Number Mask";
            // 
            // ckUseMaskForInvoiceNumber
            // 
            this.ckUseMaskForInvoiceNumber.Location = new System.Drawing.Point(8, 76);
            this.ckUseMaskForInvoiceNumber.Name = "ckUseMaskForInvoiceNumber";
            this.ckUseMaskForInvoiceNumber.Properties.Caption = "Use a mask for Invoice Number";
            this.ckUseMaskForInvoiceNumber.Size = new System.Drawing.Size(279, 20);
            this.ckUseMaskForInvoiceNumber.TabIndex = 2;
            // 
            // peRequireInvoiceNumber
            // 
            this.peRequireInvoiceNumber.EditValue = global::Galtefen.JSMS.Application.Properties.Resources.cloud_duotone_16;
            this.peRequireInvoiceNumber.Location = new System.Drawing.Point(238, 28);
            this.peRequireInvoiceNumber.Name = "peRequireInvoiceNumber";
            this.peRequireInvoiceNumber.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peRequireInvoiceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.peRequireInvoiceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peRequireInvoiceNumber.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peRequireInvoiceNumber.Size = new System.Drawing.Size(16, 16);
            this.peRequireInvoiceNumber.TabIndex = 5;
            // 
            // peUseMaskForInvoiceNumber
            // 
            this.peUseMaskForInvoiceNumber.EditValue = global::Galtefen.JSMS.Application.Properties.Resources.cloud_duotone_16;
            this.peUseMaskForInvoiceNumber.Location = new System.Drawing.Point(178, 79);
            this.peUseMaskForInvoiceNumber.Name = "peUseMaskForInvoiceNumber";
            this.peUseMaskForInvoiceNumber.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUseMaskForInvoiceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.peUseMaskForInvoiceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUseMaskForInvoiceNumber.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peUseMaskForInvoiceNumber.Size = new System.Drawing.Size(16, 16);
            this.peUseMaskForInvoiceNumber.TabIndex = 5;
            // 
            // peInvoiceNumberMask
            // 
            this.peInvoiceNumberMask.EditValue = global::Galtefen.JSMS.Application.Properties.Resources.cloud_duotone_16;
            this.peInvoiceNumberMask.Location = new System.Drawing.Point(114, 110);
            this.peInvoiceNumberMask.Name = "peInvoiceNumberMask";
            this.peInvoiceNumberMask.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peInvoiceNumberMask.Properties.Appearance.Options.UseBackColor = true;
            this.peInvoiceNumberMask.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peInvoiceNumberMask.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peInvoiceNumberMask.Size = new System.Drawing.Size(16, 16);
            this.peInvoiceNumberMask.TabIndex = 5;
            // 
            // ckCreateAdjustments
            // 
            this.ckCreateAdjustments.Location = new System.Drawing.Point(14, 209);
            this.ckCreateAdjustments.Name = "ckCreateAdjustments";
            this.ckCreateAdjustments.Properties.Caption = "Create adjustments when qty received is not same as qty ordered";
            this.ckCreateAdjustments.Size = new System.Drawing.Size(345, 20);
            this.ckCreateAdjustments.TabIndex = 2;
            this.ckCreateAdjustments.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
            // 
            // peCreateAdjustments
            // 
            this.peCreateAdjustments.EditValue = global::Galtefen.JSMS.Application.Properties.Resources.cloud_duotone_16;
            this.peCreateAdjustments.Location = new System.Drawing.Point(355, 210);
            this.peCreateAdjustments.Name = "peCreateAdjustments";
            this.peCreateAdjustments.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peCreateAdjustments.Properties.Appearance.Options.UseBackColor = true;
            this.peCreateAdjustments.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peCreateAdjustments.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peCreateAdjustments.Size = new System.Drawing.Size(16, 16);
            this.peCreateAdjustments.TabIndex = 6;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.peUniqueInvoiceNumber);
            this.groupControl1.Controls.Add(this.ckUniqueInvoiceNumber);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.txtUseMaskTest);
            this.groupControl1.Controls.Add(this.peInvoiceNumberMask);
            this.groupControl1.Controls.Add(this.peRequireInvoiceNumber);
            this.groupControl1.Controls.Add(this.txtInvoiceNumberMask);
            this.groupControl1.Controls.Add(this.peUseMaskForInvoiceNumber);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.ckRequireInvoiceNumber);
            this.groupControl1.Controls.Add(this.ckUseMaskForInvoiceNumber);
            this.groupControl1.Location = new System.Drawing.Point(14, 14);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(324, 160);
            this.groupControl1.TabIndex = 7;
            this.groupControl1.Text = "Invoice Number Field";
            // 
            // peUniqueInvoiceNumber
            // 
            this.peUniqueInvoiceNumber.EditValue = global::Galtefen.JSMS.Application.Properties.Resources.cloud_duotone_16;
            this.peUniqueInvoiceNumber.Location = new System.Drawing.Point(211, 52);
            this.peUniqueInvoiceNumber.Name = "peUniqueInvoiceNumber";
            this.peUniqueInvoiceNumber.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUniqueInvoiceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.peUniqueInvoiceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUniqueInvoiceNumber.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peUniqueInvoiceNumber.Size = new System.Drawing.Size(16, 16);
            this.peUniqueInvoiceNumber.TabIndex = 9;
            // 
            // ckUniqueInvoiceNumber
            // 
            this.ckUniqueInvoiceNumber.Location = new System.Drawing.Point(8, 50);
            this.ckUniqueInvoiceNumber.Name = "ckUniqueInvoiceNumber";
            this.ckUniqueInvoiceNumber.Properties.Caption = "Invoice Number must be unique if set";
            this.ckUniqueInvoiceNumber.Size = new System.Drawing.Size(204, 20);
            this.ckUniqueInvoiceNumber.TabIndex = 8;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(178, 110);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(50, 13);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "Mask Test";
            // 
            // txtUseMaskTest
            // 
            this.txtUseMaskTest.Location = new System.Drawing.Point(178, 130);
            this.txtUseMaskTest.Name = "txtUseMaskTest";
            this.txtUseMaskTest.Size = new System.Drawing.Size(124, 20);
            this.txtUseMaskTest.TabIndex = 6;
            // 
            // peMetaDataReadOnly
            // 
            this.peMetaDataReadOnly.EditValue = global::Galtefen.JSMS.Application.Properties.Resources.cloud_duotone_16;
            this.peMetaDataReadOnly.Location = new System.Drawing.Point(248, 238);
            this.peMetaDataReadOnly.Name = "peMetaDataReadOnly";
            this.peMetaDataReadOnly.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peMetaDataReadOnly.Properties.Appearance.Options.UseBackColor = true;
            this.peMetaDataReadOnly.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peMetaDataReadOnly.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peMetaDataReadOnly.Size = new System.Drawing.Size(16, 16);
            this.peMetaDataReadOnly.TabIndex = 9;
            // 
            // ckMetaDataReadOnly
            // 
            this.ckMetaDataReadOnly.Location = new System.Drawing.Point(14, 235);
            this.ckMetaDataReadOnly.Name = "ckMetaDataReadOnly";
            this.ckMetaDataReadOnly.Properties.Caption = "Order is completely read only once posted.";
            this.ckMetaDataReadOnly.Size = new System.Drawing.Size(228, 20);
            this.ckMetaDataReadOnly.TabIndex = 8;
            // 
            // peClosePurchaseOrder
            // 
            this.peClosePurchaseOrder.EditValue = global::Galtefen.JSMS.Application.Properties.Resources.cloud_duotone_16;
            this.peClosePurchaseOrder.Location = new System.Drawing.Point(192, 264);
            this.peClosePurchaseOrder.Name = "peClosePurchaseOrder";
            this.peClosePurchaseOrder.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peClosePurchaseOrder.Properties.Appearance.Options.UseBackColor = true;
            this.peClosePurchaseOrder.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peClosePurchaseOrder.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peClosePurchaseOrder.Size = new System.Drawing.Size(16, 16);
            this.peClosePurchaseOrder.TabIndex = 11;
            // 
            // ckClosePurchaseOrder
            // 
            this.ckClosePurchaseOrder.Location = new System.Drawing.Point(14, 261);
            this.ckClosePurchaseOrder.Name = "ckClosePurchaseOrder";
            this.ckClosePurchaseOrder.Properties.Caption = "Close linked PO when RO Posted";
            this.ckClosePurchaseOrder.Size = new System.Drawing.Size(228, 20);
            this.ckClosePurchaseOrder.TabIndex = 10;
            // 
            // ReceivedOrderSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.peClosePurchaseOrder);
            this.Controls.Add(this.ckClosePurchaseOrder);
            this.Controls.Add(this.peMetaDataReadOnly);
            this.Controls.Add(this.ckMetaDataReadOnly);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.peCreateAdjustments);
            this.Controls.Add(this.ckCreateAdjustments);
            this.Name = "ReceivedOrderSettingsPropertyPage";
            this.Load += new System.EventHandler(this.ReceivedOrderSettingsPropertyPage_Load);
            this.Controls.SetChildIndex(this.ckCreateAdjustments, 0);
            this.Controls.SetChildIndex(this.peCreateAdjustments, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.ckMetaDataReadOnly, 0);
            this.Controls.SetChildIndex(this.peMetaDataReadOnly, 0);
            this.Controls.SetChildIndex(this.ckClosePurchaseOrder, 0);
            this.Controls.SetChildIndex(this.peClosePurchaseOrder, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckRequireInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNumberMask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseMaskForInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peRequireInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peUseMaskForInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peInvoiceNumberMask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckCreateAdjustments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peCreateAdjustments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peUniqueInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUniqueInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUseMaskTest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peMetaDataReadOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckMetaDataReadOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peClosePurchaseOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckClosePurchaseOrder.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.CheckEdit ckRequireInvoiceNumber;
        private DevExpress.XtraEditors.TextEdit txtInvoiceNumberMask;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit ckUseMaskForInvoiceNumber;
        private DevExpress.XtraEditors.PictureEdit peRequireInvoiceNumber;
        private DevExpress.XtraEditors.PictureEdit peUseMaskForInvoiceNumber;
        private DevExpress.XtraEditors.PictureEdit peInvoiceNumberMask;
        private DevExpress.XtraEditors.CheckEdit ckCreateAdjustments;
        private DevExpress.XtraEditors.PictureEdit peCreateAdjustments;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtUseMaskTest;
        private DevExpress.XtraEditors.PictureEdit peUniqueInvoiceNumber;
        private DevExpress.XtraEditors.CheckEdit ckUniqueInvoiceNumber;
        private DevExpress.XtraEditors.PictureEdit peMetaDataReadOnly;
        private DevExpress.XtraEditors.CheckEdit ckMetaDataReadOnly;
        private DevExpress.XtraEditors.PictureEdit peClosePurchaseOrder;
        private DevExpress.XtraEditors.CheckEdit ckClosePurchaseOrder;
    }
}
