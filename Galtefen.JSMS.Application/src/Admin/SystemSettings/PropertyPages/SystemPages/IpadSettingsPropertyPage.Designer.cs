namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    partial class IpadSettingsPropertyPage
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
            this.ckShowSupport = new DevExpress.XtraEditors.CheckEdit();
            this.ckSendExternalNumberAsEan = new DevExpress.XtraEditors.CheckEdit();
            this.deMinBookReloadTime = new DevExpress.XtraEditors.DateEdit();
            this.lblMinBookReloadTime = new DevExpress.XtraEditors.LabelControl();
            this.txtCurrentRequiredVersion = new DevExpress.XtraEditors.TextEdit();
            this.lblCurrentRequiredVersion = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckShowSupport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckSendExternalNumberAsEan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMinBookReloadTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentRequiredVersion.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckShowSupport
            // 
            this.ckShowSupport.Location = new System.Drawing.Point(20, 20);
            this.ckShowSupport.Name = "ckShowSupport";
            this.ckShowSupport.Properties.Caption = "Show support on the iPad";
            this.ckShowSupport.Size = new System.Drawing.Size(420, 20);
            this.ckShowSupport.TabIndex = 0;
            // 
            // ckSendExternalNumberAsEan
            // 
            this.ckSendExternalNumberAsEan.Location = new System.Drawing.Point(20, 46);
            this.ckSendExternalNumberAsEan.Name = "ckSendExternalNumberAsEan";
            this.ckSendExternalNumberAsEan.Properties.Caption = "Send external number as EAN";
            this.ckSendExternalNumberAsEan.Size = new System.Drawing.Size(420, 20);
            this.ckSendExternalNumberAsEan.TabIndex = 1;
            // 
            // lblMinBookReloadTime
            // 
            this.lblMinBookReloadTime.Location = new System.Drawing.Point(20, 75);
            this.lblMinBookReloadTime.Name = "lblMinBookReloadTime";
            this.lblMinBookReloadTime.Size = new System.Drawing.Size(190, 13);
            this.lblMinBookReloadTime.TabIndex = 2;
            this.lblMinBookReloadTime.Text = "Minimum book reload time";
            // 
            // deMinBookReloadTime
            // 
            this.deMinBookReloadTime.Location = new System.Drawing.Point(220, 72);
            this.deMinBookReloadTime.Name = "deMinBookReloadTime";
            this.deMinBookReloadTime.Size = new System.Drawing.Size(300, 20);
            this.deMinBookReloadTime.TabIndex = 3;
            // 
            // lblCurrentRequiredVersion
            // 
            this.lblCurrentRequiredVersion.Location = new System.Drawing.Point(20, 101);
            this.lblCurrentRequiredVersion.Name = "lblCurrentRequiredVersion";
            this.lblCurrentRequiredVersion.Size = new System.Drawing.Size(190, 13);
            this.lblCurrentRequiredVersion.TabIndex = 4;
            this.lblCurrentRequiredVersion.Text = "Required app version";
            // 
            // txtCurrentRequiredVersion
            // 
            this.txtCurrentRequiredVersion.Location = new System.Drawing.Point(220, 98);
            this.txtCurrentRequiredVersion.Name = "txtCurrentRequiredVersion";
            this.txtCurrentRequiredVersion.Size = new System.Drawing.Size(300, 20);
            this.txtCurrentRequiredVersion.TabIndex = 5;
            // 
            // IpadSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ckShowSupport);
            this.Controls.Add(this.ckSendExternalNumberAsEan);
            this.Controls.Add(this.lblMinBookReloadTime);
            this.Controls.Add(this.deMinBookReloadTime);
            this.Controls.Add(this.lblCurrentRequiredVersion);
            this.Controls.Add(this.txtCurrentRequiredVersion);
            this.Name = "IpadSettingsPropertyPage";
            this.Size = new System.Drawing.Size(560, 144);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckShowSupport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckSendExternalNumberAsEan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMinBookReloadTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentRequiredVersion.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckShowSupport;
        private DevExpress.XtraEditors.CheckEdit ckSendExternalNumberAsEan;
        private DevExpress.XtraEditors.DateEdit deMinBookReloadTime;
        private DevExpress.XtraEditors.LabelControl lblMinBookReloadTime;
        private DevExpress.XtraEditors.TextEdit txtCurrentRequiredVersion;
        private DevExpress.XtraEditors.LabelControl lblCurrentRequiredVersion;
    }
}
