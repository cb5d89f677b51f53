namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    partial class StoreInformationPropertyPage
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
            this.txtStoreName = new DevExpress.XtraEditors.TextEdit();
            this.lblStoreName = new DevExpress.XtraEditors.LabelControl();
            this.txtStoreAddress1 = new DevExpress.XtraEditors.TextEdit();
            this.lblStoreAddress1 = new DevExpress.XtraEditors.LabelControl();
            this.txtStoreCityStateZip = new DevExpress.XtraEditors.TextEdit();
            this.lblStoreCityStateZip = new DevExpress.XtraEditors.LabelControl();
            this.txtStorePhone = new DevExpress.XtraEditors.TextEdit();
            this.lblStorePhone = new DevExpress.XtraEditors.LabelControl();
            this.txtCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.lblCompanyName = new DevExpress.XtraEditors.LabelControl();
            this.txtCompanyTaxCode = new DevExpress.XtraEditors.TextEdit();
            this.lblCompanyTaxCode = new DevExpress.XtraEditors.LabelControl();
            this.txtInternationalStoreId = new DevExpress.XtraEditors.TextEdit();
            this.lblInternationalStoreId = new DevExpress.XtraEditors.LabelControl();
            this.txtPosCode = new DevExpress.XtraEditors.TextEdit();
            this.lblPosCode = new DevExpress.XtraEditors.LabelControl();
            this.txtPosName = new DevExpress.XtraEditors.TextEdit();
            this.lblPosName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoreName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoreAddress1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoreCityStateZip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyTaxCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInternationalStoreId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPosCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPosName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStoreName
            // 
            this.lblStoreName.Location = new System.Drawing.Point(20, 23);
            this.lblStoreName.Name = "lblStoreName";
            this.lblStoreName.Size = new System.Drawing.Size(190, 13);
            this.lblStoreName.TabIndex = 0;
            this.lblStoreName.Text = "Store name";
            // 
            // txtStoreName
            // 
            this.txtStoreName.Location = new System.Drawing.Point(220, 20);
            this.txtStoreName.Name = "txtStoreName";
            this.txtStoreName.Size = new System.Drawing.Size(300, 20);
            this.txtStoreName.TabIndex = 1;
            // 
            // lblStoreAddress1
            // 
            this.lblStoreAddress1.Location = new System.Drawing.Point(20, 49);
            this.lblStoreAddress1.Name = "lblStoreAddress1";
            this.lblStoreAddress1.Size = new System.Drawing.Size(190, 13);
            this.lblStoreAddress1.TabIndex = 2;
            this.lblStoreAddress1.Text = "Address";
            // 
            // txtStoreAddress1
            // 
            this.txtStoreAddress1.Location = new System.Drawing.Point(220, 46);
            this.txtStoreAddress1.Name = "txtStoreAddress1";
            this.txtStoreAddress1.Size = new System.Drawing.Size(300, 20);
            this.txtStoreAddress1.TabIndex = 3;
            // 
            // lblStoreCityStateZip
            // 
            this.lblStoreCityStateZip.Location = new System.Drawing.Point(20, 75);
            this.lblStoreCityStateZip.Name = "lblStoreCityStateZip";
            this.lblStoreCityStateZip.Size = new System.Drawing.Size(190, 13);
            this.lblStoreCityStateZip.TabIndex = 4;
            this.lblStoreCityStateZip.Text = "City, state, zip";
            // 
            // txtStoreCityStateZip
            // 
            this.txtStoreCityStateZip.Location = new System.Drawing.Point(220, 72);
            this.txtStoreCityStateZip.Name = "txtStoreCityStateZip";
            this.txtStoreCityStateZip.Size = new System.Drawing.Size(300, 20);
            this.txtStoreCityStateZip.TabIndex = 5;
            // 
            // lblStorePhone
            // 
            this.lblStorePhone.Location = new System.Drawing.Point(20, 101);
            this.lblStorePhone.Name = "lblStorePhone";
            this.lblStorePhone.Size = new System.Drawing.Size(190, 13);
            this.lblStorePhone.TabIndex = 6;
            this.lblStorePhone.Text = "Phone";
            // 
            // txtStorePhone
            // 
            this.txtStorePhone.Location = new System.Drawing.Point(220, 98);
            this.txtStorePhone.Name = "txtStorePhone";
            this.txtStorePhone.Size = new System.Drawing.Size(300, 20);
            this.txtStorePhone.TabIndex = 7;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Location = new System.Drawing.Point(20, 127);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(190, 13);
            this.lblCompanyName.TabIndex = 8;
            this.lblCompanyName.Text = "Company name";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(220, 124);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(300, 20);
            this.txtCompanyName.TabIndex = 9;
            // 
            // lblCompanyTaxCode
            // 
            this.lblCompanyTaxCode.Location = new System.Drawing.Point(20, 153);
            this.lblCompanyTaxCode.Name = "lblCompanyTaxCode";
            this.lblCompanyTaxCode.Size = new System.Drawing.Size(190, 13);
            this.lblCompanyTaxCode.TabIndex = 10;
            this.lblCompanyTaxCode.Text = "Company tax code";
            // 
            // txtCompanyTaxCode
            // 
            this.txtCompanyTaxCode.Location = new System.Drawing.Point(220, 150);
            this.txtCompanyTaxCode.Name = "txtCompanyTaxCode";
            this.txtCompanyTaxCode.Size = new System.Drawing.Size(300, 20);
            this.txtCompanyTaxCode.TabIndex = 11;
            // 
            // lblInternationalStoreId
            // 
            this.lblInternationalStoreId.Location = new System.Drawing.Point(20, 179);
            this.lblInternationalStoreId.Name = "lblInternationalStoreId";
            this.lblInternationalStoreId.Size = new System.Drawing.Size(190, 13);
            this.lblInternationalStoreId.TabIndex = 12;
            this.lblInternationalStoreId.Text = "International store id";
            // 
            // txtInternationalStoreId
            // 
            this.txtInternationalStoreId.Location = new System.Drawing.Point(220, 176);
            this.txtInternationalStoreId.Name = "txtInternationalStoreId";
            this.txtInternationalStoreId.Size = new System.Drawing.Size(300, 20);
            this.txtInternationalStoreId.TabIndex = 13;
            // 
            // lblPosCode
            // 
            this.lblPosCode.Location = new System.Drawing.Point(20, 205);
            this.lblPosCode.Name = "lblPosCode";
            this.lblPosCode.Size = new System.Drawing.Size(190, 13);
            this.lblPosCode.TabIndex = 14;
            this.lblPosCode.Text = "POS code";
            // 
            // txtPosCode
            // 
            this.txtPosCode.Location = new System.Drawing.Point(220, 202);
            this.txtPosCode.Name = "txtPosCode";
            this.txtPosCode.Size = new System.Drawing.Size(300, 20);
            this.txtPosCode.TabIndex = 15;
            // 
            // lblPosName
            // 
            this.lblPosName.Location = new System.Drawing.Point(20, 231);
            this.lblPosName.Name = "lblPosName";
            this.lblPosName.Size = new System.Drawing.Size(190, 13);
            this.lblPosName.TabIndex = 16;
            this.lblPosName.Text = "POS name";
            // 
            // txtPosName
            // 
            this.txtPosName.Location = new System.Drawing.Point(220, 228);
            this.txtPosName.Name = "txtPosName";
            this.txtPosName.Size = new System.Drawing.Size(300, 20);
            this.txtPosName.TabIndex = 17;
            // 
            // StoreInformationPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lblStoreName);
            this.Controls.Add(this.txtStoreName);
            this.Controls.Add(this.lblStoreAddress1);
            this.Controls.Add(this.txtStoreAddress1);
            this.Controls.Add(this.lblStoreCityStateZip);
            this.Controls.Add(this.txtStoreCityStateZip);
            this.Controls.Add(this.lblStorePhone);
            this.Controls.Add(this.txtStorePhone);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.txtCompanyName);
            this.Controls.Add(this.lblCompanyTaxCode);
            this.Controls.Add(this.txtCompanyTaxCode);
            this.Controls.Add(this.lblInternationalStoreId);
            this.Controls.Add(this.txtInternationalStoreId);
            this.Controls.Add(this.lblPosCode);
            this.Controls.Add(this.txtPosCode);
            this.Controls.Add(this.lblPosName);
            this.Controls.Add(this.txtPosName);
            this.Name = "StoreInformationPropertyPage";
            this.Size = new System.Drawing.Size(560, 274);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoreName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoreAddress1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoreCityStateZip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorePhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyTaxCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInternationalStoreId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPosCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPosName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtStoreName;
        private DevExpress.XtraEditors.LabelControl lblStoreName;
        private DevExpress.XtraEditors.TextEdit txtStoreAddress1;
        private DevExpress.XtraEditors.LabelControl lblStoreAddress1;
        private DevExpress.XtraEditors.TextEdit txtStoreCityStateZip;
        private DevExpress.XtraEditors.LabelControl lblStoreCityStateZip;
        private DevExpress.XtraEditors.TextEdit txtStorePhone;
        private DevExpress.XtraEditors.LabelControl lblStorePhone;
        private DevExpress.XtraEditors.TextEdit txtCompanyName;
        private DevExpress.XtraEditors.LabelControl lblCompanyName;
        private DevExpress.XtraEditors.TextEdit txtCompanyTaxCode;
        private DevExpress.XtraEditors.LabelControl lblCompanyTaxCode;
        private DevExpress.XtraEditors.TextEdit txtInternationalStoreId;
        private DevExpress.XtraEditors.LabelControl lblInternationalStoreId;
        private DevExpress.XtraEditors.TextEdit txtPosCode;
        private DevExpress.XtraEditors.LabelControl lblPosCode;
        private DevExpress.XtraEditors.TextEdit txtPosName;
        private DevExpress.XtraEditors.LabelControl lblPosName;
    }
}
