namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Interfaces
{
    partial class CscInterfacePropertyPage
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
            this.components = new System.ComponentModel.Container();
            this.ckPullInventory = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSiteUrl = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.txtApiKey = new DevExpress.XtraEditors.TextEdit();
            this.lookupInventoryLocations = new DevExpress.XtraEditors.LookUpEdit();
            this.xpCollection1 = new DevExpress.Xpo.XPCollection(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.leShippingProduct = new DevExpress.XtraEditors.LookUpEdit();
            this.xpCollection2 = new DevExpress.Xpo.XPCollection(this.components);
            this.ckGenerateFiscalDoc = new DevExpress.XtraEditors.CheckEdit();
            this.ckGenerateReceipt = new DevExpress.XtraEditors.CheckEdit();
            this.ckUseExternalTaxCalculation = new DevExpress.XtraEditors.CheckEdit();
            this.ckClickAndCollect = new DevExpress.XtraEditors.CheckEdit();
            this.chkCreateTransfersClick = new DevExpress.XtraEditors.CheckEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTransferStoreId = new DevExpress.XtraEditors.TextEdit();
            this.ckClickAndCollectTransfers = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckPullInventory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSiteUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApiKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupInventoryLocations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leShippingProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckGenerateFiscalDoc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckGenerateReceipt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseExternalTaxCalculation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckClickAndCollect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateTransfersClick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransferStoreId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckClickAndCollectTransfers.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckPullInventory
            // 
            this.ckPullInventory.Location = new System.Drawing.Point(6, 84);
            this.ckPullInventory.Name = "ckPullInventory";
            this.ckPullInventory.Properties.Caption = "Pull and Merge Inventory From Site";
            this.ckPullInventory.Size = new System.Drawing.Size(251, 20);
            this.ckPullInventory.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Site Url:";
            // 
            // txtSiteUrl
            // 
            this.txtSiteUrl.Location = new System.Drawing.Point(53, 14);
            this.txtSiteUrl.Name = "txtSiteUrl";
            this.txtSiteUrl.Size = new System.Drawing.Size(334, 20);
            this.txtSiteUrl.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Api-Key:";
            // 
            // txtApiKey
            // 
            this.txtApiKey.Location = new System.Drawing.Point(53, 38);
            this.txtApiKey.Name = "txtApiKey";
            this.txtApiKey.Size = new System.Drawing.Size(251, 20);
            this.txtApiKey.TabIndex = 16;
            // 
            // lookupInventoryLocations
            // 
            this.lookupInventoryLocations.EditValue = false;
            this.lookupInventoryLocations.Location = new System.Drawing.Point(121, 142);
            this.lookupInventoryLocations.Name = "lookupInventoryLocations";
            this.lookupInventoryLocations.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lookupInventoryLocations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.lookupInventoryLocations.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("description", "Location")});
            this.lookupInventoryLocations.Properties.DataSource = this.xpCollection1;
            this.lookupInventoryLocations.Properties.DisplayMember = "description";
            this.lookupInventoryLocations.Properties.NullText = "";
            this.lookupInventoryLocations.Properties.ValueMember = "id";
            this.lookupInventoryLocations.Size = new System.Drawing.Size(276, 18);
            this.lookupInventoryLocations.TabIndex = 19;
            // 
            // xpCollection1
            // 
            this.xpCollection1.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductLocation);
            this.xpCollection1.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpCollection1_ResolveSession);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 144);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Inventory Location:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 185);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Shipping Fee Product:";
            // 
            // leShippingProduct
            // 
            this.leShippingProduct.EditValue = false;
            this.leShippingProduct.Location = new System.Drawing.Point(121, 183);
            this.leShippingProduct.Name = "leShippingProduct";
            this.leShippingProduct.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.leShippingProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.leShippingProduct.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("styleNumber", "StyleNumber"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("title", "Title")});
            this.leShippingProduct.Properties.DataSource = this.xpCollection2;
            this.leShippingProduct.Properties.DisplayMember = "styleNumber";
            this.leShippingProduct.Properties.NullText = "";
            this.leShippingProduct.Properties.ValueMember = "id";
            this.leShippingProduct.Size = new System.Drawing.Size(276, 18);
            this.leShippingProduct.TabIndex = 21;
            // 
            // xpCollection2
            // 
            this.xpCollection2.CriteriaString = "[productType] = 4L";
            this.xpCollection2.ObjectType = typeof(Galtefen.JSMS.Business.Model.Product);
            this.xpCollection2.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpCollection2_ResolveSession);
            // 
            // ckGenerateFiscalDoc
            // 
            this.ckGenerateFiscalDoc.Location = new System.Drawing.Point(6, 217);
            this.ckGenerateFiscalDoc.Name = "ckGenerateFiscalDoc";
            this.ckGenerateFiscalDoc.Properties.Caption = "Generate Fiscal Documents";
            this.ckGenerateFiscalDoc.Size = new System.Drawing.Size(251, 20);
            this.ckGenerateFiscalDoc.TabIndex = 23;
            // 
            // ckGenerateReceipt
            // 
            this.ckGenerateReceipt.Location = new System.Drawing.Point(6, 242);
            this.ckGenerateReceipt.Name = "ckGenerateReceipt";
            this.ckGenerateReceipt.Properties.Caption = "Generate Receipt";
            this.ckGenerateReceipt.Size = new System.Drawing.Size(251, 20);
            this.ckGenerateReceipt.TabIndex = 24;
            // 
            // ckUseExternalTaxCalculation
            // 
            this.ckUseExternalTaxCalculation.Location = new System.Drawing.Point(6, 109);
            this.ckUseExternalTaxCalculation.Name = "ckUseExternalTaxCalculation";
            this.ckUseExternalTaxCalculation.Properties.Caption = "Use External Tax Calculation Method";
            this.ckUseExternalTaxCalculation.Size = new System.Drawing.Size(251, 20);
            this.ckUseExternalTaxCalculation.TabIndex = 25;
            // 
            // ckClickAndCollect
            // 
            this.ckClickAndCollect.Location = new System.Drawing.Point(6, 283);
            this.ckClickAndCollect.Name = "ckClickAndCollect";
            this.ckClickAndCollect.Properties.Caption = "Accept Click And Collect Orders";
            this.ckClickAndCollect.Size = new System.Drawing.Size(251, 20);
            this.ckClickAndCollect.TabIndex = 26;
            // 
            // chkCreateTransfersClick
            // 
            this.chkCreateTransfersClick.Location = new System.Drawing.Point(6, 309);
            this.chkCreateTransfersClick.Name = "chkCreateTransfersClick";
            this.chkCreateTransfersClick.Properties.Caption = "Create Transfers For Click And Collect Orders";
            this.chkCreateTransfersClick.Size = new System.Drawing.Size(251, 20);
            this.chkCreateTransfersClick.TabIndex = 27;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 338);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 13);
            this.label5.TabIndex = 29;
            this.label5.Text = "Transfer To Store Id:";
            // 
            // txtTransferStoreId
            // 
            this.txtTransferStoreId.Location = new System.Drawing.Point(118, 335);
            this.txtTransferStoreId.Name = "txtTransferStoreId";
            this.txtTransferStoreId.Size = new System.Drawing.Size(90, 20);
            this.txtTransferStoreId.TabIndex = 28;
            // 
            // ckClickAndCollectTransfers
            // 
            this.ckClickAndCollectTransfers.Location = new System.Drawing.Point(6, 417);
            this.ckClickAndCollectTransfers.Name = "ckClickAndCollectTransfers";
            this.ckClickAndCollectTransfers.Properties.Caption = "Automatically Receive Click And Collect Transfers";
            this.ckClickAndCollectTransfers.Size = new System.Drawing.Size(298, 20);
            this.ckClickAndCollectTransfers.TabIndex = 30;
            // 
            // CscInterfacePropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ckClickAndCollectTransfers);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTransferStoreId);
            this.Controls.Add(this.chkCreateTransfersClick);
            this.Controls.Add(this.ckClickAndCollect);
            this.Controls.Add(this.ckUseExternalTaxCalculation);
            this.Controls.Add(this.ckGenerateReceipt);
            this.Controls.Add(this.ckGenerateFiscalDoc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.leShippingProduct);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtApiKey);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSiteUrl);
            this.Controls.Add(this.ckPullInventory);
            this.Controls.Add(this.lookupInventoryLocations);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "CscInterfacePropertyPage";
            this.Load += new System.EventHandler(this.CscInterfacePropertyPage_Load);
            this.Controls.SetChildIndex(this.lookupInventoryLocations, 0);
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.ckPullInventory, 0);
            this.Controls.SetChildIndex(this.txtSiteUrl, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtApiKey, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.leShippingProduct, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.ckGenerateFiscalDoc, 0);
            this.Controls.SetChildIndex(this.ckGenerateReceipt, 0);
            this.Controls.SetChildIndex(this.ckUseExternalTaxCalculation, 0);
            this.Controls.SetChildIndex(this.ckClickAndCollect, 0);
            this.Controls.SetChildIndex(this.chkCreateTransfersClick, 0);
            this.Controls.SetChildIndex(this.txtTransferStoreId, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.ckClickAndCollectTransfers, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckPullInventory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSiteUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApiKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupInventoryLocations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leShippingProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckGenerateFiscalDoc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckGenerateReceipt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseExternalTaxCalculation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckClickAndCollect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateTransfersClick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransferStoreId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckClickAndCollectTransfers.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckPullInventory;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit txtSiteUrl;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit txtApiKey;
        private DevExpress.XtraEditors.LookUpEdit lookupInventoryLocations;
        private System.Windows.Forms.Label label3;
        private DevExpress.Xpo.XPCollection xpCollection1;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.LookUpEdit leShippingProduct;
        private DevExpress.Xpo.XPCollection xpCollection2;
        private DevExpress.XtraEditors.CheckEdit ckGenerateFiscalDoc;
        private DevExpress.XtraEditors.CheckEdit ckGenerateReceipt;
        private DevExpress.XtraEditors.CheckEdit ckUseExternalTaxCalculation;
        private DevExpress.XtraEditors.CheckEdit ckClickAndCollect;
        private DevExpress.XtraEditors.CheckEdit chkCreateTransfersClick;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.TextEdit txtTransferStoreId;
        private DevExpress.XtraEditors.CheckEdit ckClickAndCollectTransfers;
    }
}
