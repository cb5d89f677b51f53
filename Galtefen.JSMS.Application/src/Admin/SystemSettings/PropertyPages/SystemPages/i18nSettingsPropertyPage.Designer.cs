namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    partial class i18nSettingsPropertyPage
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
            this.cbLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblLanguage = new DevExpress.XtraEditors.LabelControl();
            this.ckUseUSDForCurrency = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseUSDForCurrency.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLanguage
            // 
            this.lblLanguage.Location = new System.Drawing.Point(20, 23);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(190, 13);
            this.lblLanguage.TabIndex = 0;
            this.lblLanguage.Text = "Language";
            // 
            // cbLanguage
            // 
            this.cbLanguage.Location = new System.Drawing.Point(220, 20);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(300, 20);
            this.cbLanguage.TabIndex = 1;
            // 
            // ckUseUSDForCurrency
            // 
            this.ckUseUSDForCurrency.Location = new System.Drawing.Point(20, 46);
            this.ckUseUSDForCurrency.Name = "ckUseUSDForCurrency";
            this.ckUseUSDForCurrency.Properties.Caption = "Use USD for currency";
            this.ckUseUSDForCurrency.Size = new System.Drawing.Size(420, 20);
            this.ckUseUSDForCurrency.TabIndex = 2;
            // 
            // i18nSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cbLanguage);
            this.Controls.Add(this.ckUseUSDForCurrency);
            this.Name = "i18nSettingsPropertyPage";
            this.Size = new System.Drawing.Size(560, 92);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseUSDForCurrency.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit cbLanguage;
        private DevExpress.XtraEditors.LabelControl lblLanguage;
        private DevExpress.XtraEditors.CheckEdit ckUseUSDForCurrency;
    }
}
