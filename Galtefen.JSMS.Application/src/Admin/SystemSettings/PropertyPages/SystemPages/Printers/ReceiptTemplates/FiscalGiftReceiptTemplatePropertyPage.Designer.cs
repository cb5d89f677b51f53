namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers.ReceiptTemplates
{
    partial class FiscalGiftReceiptTemplatePropertyPage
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
            this.txtGiftReceiptTemplate = new DevExpress.XtraEditors.MemoEdit();
            this.lblGiftReceiptTemplate = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftReceiptTemplate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGiftReceiptTemplate
            // 
            this.lblGiftReceiptTemplate.Location = new System.Drawing.Point(20, 23);
            this.lblGiftReceiptTemplate.Name = "lblGiftReceiptTemplate";
            this.lblGiftReceiptTemplate.Size = new System.Drawing.Size(190, 13);
            this.lblGiftReceiptTemplate.TabIndex = 0;
            this.lblGiftReceiptTemplate.Text = "Gift receipt template";
            // 
            // txtGiftReceiptTemplate
            // 
            this.txtGiftReceiptTemplate.Location = new System.Drawing.Point(220, 20);
            this.txtGiftReceiptTemplate.Name = "txtGiftReceiptTemplate";
            this.txtGiftReceiptTemplate.Size = new System.Drawing.Size(420, 60);
            this.txtGiftReceiptTemplate.TabIndex = 1;
            // 
            // FiscalGiftReceiptTemplatePropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lblGiftReceiptTemplate);
            this.Controls.Add(this.txtGiftReceiptTemplate);
            this.Name = "FiscalGiftReceiptTemplatePropertyPage";
            this.Size = new System.Drawing.Size(560, 106);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftReceiptTemplate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.MemoEdit txtGiftReceiptTemplate;
        private DevExpress.XtraEditors.LabelControl lblGiftReceiptTemplate;
    }
}
