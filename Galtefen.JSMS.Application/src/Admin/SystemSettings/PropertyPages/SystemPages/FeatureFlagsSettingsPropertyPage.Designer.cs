namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    partial class FeatureFlagsSettingsPropertyPage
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
            this.ckNewInvoiceDetailScreen = new DevExpress.XtraEditors.CheckEdit();
            this.ckInterStoreTransfersScreen = new DevExpress.XtraEditors.CheckEdit();
            this.ckEcom = new DevExpress.XtraEditors.CheckEdit();
            this.ckNewManagementTab = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckNewInvoiceDetailScreen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckInterStoreTransfersScreen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEcom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckNewManagementTab.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckNewInvoiceDetailScreen
            // 
            this.ckNewInvoiceDetailScreen.Location = new System.Drawing.Point(20, 20);
            this.ckNewInvoiceDetailScreen.Name = "ckNewInvoiceDetailScreen";
            this.ckNewInvoiceDetailScreen.Properties.Caption = "New invoice detail screen";
            this.ckNewInvoiceDetailScreen.Size = new System.Drawing.Size(420, 20);
            this.ckNewInvoiceDetailScreen.TabIndex = 0;
            // 
            // ckInterStoreTransfersScreen
            // 
            this.ckInterStoreTransfersScreen.Location = new System.Drawing.Point(20, 46);
            this.ckInterStoreTransfersScreen.Name = "ckInterStoreTransfersScreen";
            this.ckInterStoreTransfersScreen.Properties.Caption = "Inter-store transfers screen";
            this.ckInterStoreTransfersScreen.Size = new System.Drawing.Size(420, 20);
            this.ckInterStoreTransfersScreen.TabIndex = 1;
            // 
            // ckEcom
            // 
            this.ckEcom.Location = new System.Drawing.Point(20, 72);
            this.ckEcom.Name = "ckEcom";
            this.ckEcom.Properties.Caption = "E-commerce";
            this.ckEcom.Size = new System.Drawing.Size(420, 20);
            this.ckEcom.TabIndex = 2;
            // 
            // ckNewManagementTab
            // 
            this.ckNewManagementTab.Location = new System.Drawing.Point(20, 98);
            this.ckNewManagementTab.Name = "ckNewManagementTab";
            this.ckNewManagementTab.Properties.Caption = "New management tab";
            this.ckNewManagementTab.Size = new System.Drawing.Size(420, 20);
            this.ckNewManagementTab.TabIndex = 3;
            // 
            // FeatureFlagsSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ckNewInvoiceDetailScreen);
            this.Controls.Add(this.ckInterStoreTransfersScreen);
            this.Controls.Add(this.ckEcom);
            this.Controls.Add(this.ckNewManagementTab);
            this.Name = "FeatureFlagsSettingsPropertyPage";
            this.Size = new System.Drawing.Size(560, 144);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckNewInvoiceDetailScreen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckInterStoreTransfersScreen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEcom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckNewManagementTab.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckNewInvoiceDetailScreen;
        private DevExpress.XtraEditors.CheckEdit ckInterStoreTransfersScreen;
        private DevExpress.XtraEditors.CheckEdit ckEcom;
        private DevExpress.XtraEditors.CheckEdit ckNewManagementTab;
    }
}
