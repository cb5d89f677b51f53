namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    partial class CustomerDefaultsPropertyPage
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
            this.leDefaultDocTypePerson = new DevExpress.XtraEditors.LookUpEdit();
            this.lblDefaultDocTypePerson = new DevExpress.XtraEditors.LabelControl();
            this.leDefaultTaxTypePerson = new DevExpress.XtraEditors.LookUpEdit();
            this.lblDefaultTaxTypePerson = new DevExpress.XtraEditors.LabelControl();
            this.leDefaultDocTypeCompany = new DevExpress.XtraEditors.LookUpEdit();
            this.lblDefaultDocTypeCompany = new DevExpress.XtraEditors.LabelControl();
            this.leDefaultTaxTypeCompany = new DevExpress.XtraEditors.LookUpEdit();
            this.lblDefaultTaxTypeCompany = new DevExpress.XtraEditors.LabelControl();
            this.ckHideInfo = new DevExpress.XtraEditors.CheckEdit();
            this.ckShowClientId = new DevExpress.XtraEditors.CheckEdit();
            this.ckRequireProvince = new DevExpress.XtraEditors.CheckEdit();
            this.ckRequirePostalCode = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leDefaultDocTypePerson.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leDefaultTaxTypePerson.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leDefaultDocTypeCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leDefaultTaxTypeCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckHideInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckShowClientId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckRequireProvince.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckRequirePostalCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDefaultDocTypePerson
            // 
            this.lblDefaultDocTypePerson.Location = new System.Drawing.Point(20, 23);
            this.lblDefaultDocTypePerson.Name = "lblDefaultDocTypePerson";
            this.lblDefaultDocTypePerson.Size = new System.Drawing.Size(190, 13);
            this.lblDefaultDocTypePerson.TabIndex = 0;
            this.lblDefaultDocTypePerson.Text = "Person: document type";
            // 
            // leDefaultDocTypePerson
            // 
            this.leDefaultDocTypePerson.Location = new System.Drawing.Point(220, 20);
            this.leDefaultDocTypePerson.Name = "leDefaultDocTypePerson";
            this.leDefaultDocTypePerson.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.leDefaultDocTypePerson.Size = new System.Drawing.Size(300, 20);
            this.leDefaultDocTypePerson.TabIndex = 1;
            // 
            // lblDefaultTaxTypePerson
            // 
            this.lblDefaultTaxTypePerson.Location = new System.Drawing.Point(20, 49);
            this.lblDefaultTaxTypePerson.Name = "lblDefaultTaxTypePerson";
            this.lblDefaultTaxTypePerson.Size = new System.Drawing.Size(190, 13);
            this.lblDefaultTaxTypePerson.TabIndex = 2;
            this.lblDefaultTaxTypePerson.Text = "Person: tax type";
            // 
            // leDefaultTaxTypePerson
            // 
            this.leDefaultTaxTypePerson.Location = new System.Drawing.Point(220, 46);
            this.leDefaultTaxTypePerson.Name = "leDefaultTaxTypePerson";
            this.leDefaultTaxTypePerson.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.leDefaultTaxTypePerson.Size = new System.Drawing.Size(300, 20);
            this.leDefaultTaxTypePerson.TabIndex = 3;
            // 
            // lblDefaultDocTypeCompany
            // 
            this.lblDefaultDocTypeCompany.Location = new System.Drawing.Point(20, 75);
            this.lblDefaultDocTypeCompany.Name = "lblDefaultDocTypeCompany";
            this.lblDefaultDocTypeCompany.Size = new System.Drawing.Size(190, 13);
            this.lblDefaultDocTypeCompany.TabIndex = 4;
            this.lblDefaultDocTypeCompany.Text = "Company: document type";
            // 
            // leDefaultDocTypeCompany
            // 
            this.leDefaultDocTypeCompany.Location = new System.Drawing.Point(220, 72);
            this.leDefaultDocTypeCompany.Name = "leDefaultDocTypeCompany";
            this.leDefaultDocTypeCompany.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.leDefaultDocTypeCompany.Size = new System.Drawing.Size(300, 20);
            this.leDefaultDocTypeCompany.TabIndex = 5;
            // 
            // lblDefaultTaxTypeCompany
            // 
            this.lblDefaultTaxTypeCompany.Location = new System.Drawing.Point(20, 101);
            this.lblDefaultTaxTypeCompany.Name = "lblDefaultTaxTypeCompany";
            this.lblDefaultTaxTypeCompany.Size = new System.Drawing.Size(190, 13);
            this.lblDefaultTaxTypeCompany.TabIndex = 6;
            this.lblDefaultTaxTypeCompany.Text = "Company: tax type";
            // 
            // leDefaultTaxTypeCompany
            // 
            this.leDefaultTaxTypeCompany.Location = new System.Drawing.Point(220, 98);
            this.leDefaultTaxTypeCompany.Name = "leDefaultTaxTypeCompany";
            this.leDefaultTaxTypeCompany.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.leDefaultTaxTypeCompany.Size = new System.Drawing.Size(300, 20);
            this.leDefaultTaxTypeCompany.TabIndex = 7;
            // 
            // ckHideInfo
            // 
            this.ckHideInfo.Location = new System.Drawing.Point(20, 124);
            this.ckHideInfo.Name = "ckHideInfo";
            this.ckHideInfo.Properties.Caption = "Hide customer information";
            this.ckHideInfo.Size = new System.Drawing.Size(420, 20);
            this.ckHideInfo.TabIndex = 8;
            // 
            // ckShowClientId
            // 
            this.ckShowClientId.Location = new System.Drawing.Point(20, 150);
            this.ckShowClientId.Name = "ckShowClientId";
            this.ckShowClientId.Properties.Caption = "Show client id";
            this.ckShowClientId.Size = new System.Drawing.Size(420, 20);
            this.ckShowClientId.TabIndex = 9;
            // 
            // ckRequireProvince
            // 
            this.ckRequireProvince.Location = new System.Drawing.Point(20, 176);
            this.ckRequireProvince.Name = "ckRequireProvince";
            this.ckRequireProvince.Properties.Caption = "Require province";
            this.ckRequireProvince.Size = new System.Drawing.Size(420, 20);
            this.ckRequireProvince.TabIndex = 10;
            // 
            // ckRequirePostalCode
            // 
            this.ckRequirePostalCode.Location = new System.Drawing.Point(20, 202);
            this.ckRequirePostalCode.Name = "ckRequirePostalCode";
            this.ckRequirePostalCode.Properties.Caption = "Require postal code";
            this.ckRequirePostalCode.Size = new System.Drawing.Size(420, 20);
            this.ckRequirePostalCode.TabIndex = 11;
            // 
            // CustomerDefaultsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lblDefaultDocTypePerson);
            this.Controls.Add(this.leDefaultDocTypePerson);
            this.Controls.Add(this.lblDefaultTaxTypePerson);
            this.Controls.Add(this.leDefaultTaxTypePerson);
            this.Controls.Add(this.lblDefaultDocTypeCompany);
            this.Controls.Add(this.leDefaultDocTypeCompany);
            this.Controls.Add(this.lblDefaultTaxTypeCompany);
            this.Controls.Add(this.leDefaultTaxTypeCompany);
            this.Controls.Add(this.ckHideInfo);
            this.Controls.Add(this.ckShowClientId);
            this.Controls.Add(this.ckRequireProvince);
            this.Controls.Add(this.ckRequirePostalCode);
            this.Name = "CustomerDefaultsPropertyPage";
            this.Size = new System.Drawing.Size(560, 248);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leDefaultDocTypePerson.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leDefaultTaxTypePerson.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leDefaultDocTypeCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leDefaultTaxTypeCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckHideInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckShowClientId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckRequireProvince.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckRequirePostalCode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LookUpEdit leDefaultDocTypePerson;
        private DevExpress.XtraEditors.LabelControl lblDefaultDocTypePerson;
        private DevExpress.XtraEditors.LookUpEdit leDefaultTaxTypePerson;
        private DevExpress.XtraEditors.LabelControl lblDefaultTaxTypePerson;
        private DevExpress.XtraEditors.LookUpEdit leDefaultDocTypeCompany;
        private DevExpress.XtraEditors.LabelControl lblDefaultDocTypeCompany;
        private DevExpress.XtraEditors.LookUpEdit leDefaultTaxTypeCompany;
        private DevExpress.XtraEditors.LabelControl lblDefaultTaxTypeCompany;
        private DevExpress.XtraEditors.CheckEdit ckHideInfo;
        private DevExpress.XtraEditors.CheckEdit ckShowClientId;
        private DevExpress.XtraEditors.CheckEdit ckRequireProvince;
        private DevExpress.XtraEditors.CheckEdit ckRequirePostalCode;
    }
}
