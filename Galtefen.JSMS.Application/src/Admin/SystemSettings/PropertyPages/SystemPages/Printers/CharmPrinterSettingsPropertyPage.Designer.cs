namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers
{
    partial class CharmPrinterSettingsPropertyPage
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
            this.cbClientMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblClientMode = new DevExpress.XtraEditors.LabelControl();
            this.txtOverridePageSettings = new DevExpress.XtraEditors.TextEdit();
            this.lblOverridePageSettings = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClientMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOverridePageSettings.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblClientMode
            // 
            this.lblClientMode.Location = new System.Drawing.Point(20, 23);
            this.lblClientMode.Name = "lblClientMode";
            this.lblClientMode.Size = new System.Drawing.Size(190, 13);
            this.lblClientMode.TabIndex = 0;
            this.lblClientMode.Text = "Printing mode";
            // 
            // cbClientMode
            // 
            this.cbClientMode.Location = new System.Drawing.Point(220, 20);
            this.cbClientMode.Name = "cbClientMode";
            this.cbClientMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbClientMode.Size = new System.Drawing.Size(300, 20);
            this.cbClientMode.TabIndex = 1;
            // 
            // lblOverridePageSettings
            // 
            this.lblOverridePageSettings.Location = new System.Drawing.Point(20, 49);
            this.lblOverridePageSettings.Name = "lblOverridePageSettings";
            this.lblOverridePageSettings.Size = new System.Drawing.Size(190, 13);
            this.lblOverridePageSettings.TabIndex = 2;
            this.lblOverridePageSettings.Text = "Override page settings";
            // 
            // txtOverridePageSettings
            // 
            this.txtOverridePageSettings.Location = new System.Drawing.Point(220, 46);
            this.txtOverridePageSettings.Name = "txtOverridePageSettings";
            this.txtOverridePageSettings.Size = new System.Drawing.Size(300, 20);
            this.txtOverridePageSettings.TabIndex = 3;
            // 
            // CharmPrinterSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lblClientMode);
            this.Controls.Add(this.cbClientMode);
            this.Controls.Add(this.lblOverridePageSettings);
            this.Controls.Add(this.txtOverridePageSettings);
            this.Name = "CharmPrinterSettingsPropertyPage";
            this.Size = new System.Drawing.Size(560, 92);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClientMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOverridePageSettings.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit cbClientMode;
        private DevExpress.XtraEditors.LabelControl lblClientMode;
        private DevExpress.XtraEditors.TextEdit txtOverridePageSettings;
        private DevExpress.XtraEditors.LabelControl lblOverridePageSettings;
    }
}
