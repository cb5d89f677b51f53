namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    partial class FiscalInterfaceSettingsPropertyPage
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
            this.cbSettingsGenerator = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSettingsGenerator = new DevExpress.XtraEditors.LabelControl();
            this.ckAllowResending = new DevExpress.XtraEditors.CheckEdit();
            this.ckUseServer = new DevExpress.XtraEditors.CheckEdit();
            this.ckFulfillIfNotGenerated = new DevExpress.XtraEditors.CheckEdit();
            this.ckUseFiscalNumbering = new DevExpress.XtraEditors.CheckEdit();
            this.ckUseFulfilldate = new DevExpress.XtraEditors.CheckEdit();
            this.ckUseTodayDate = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSettingsGenerator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckAllowResending.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckFulfillIfNotGenerated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseFiscalNumbering.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseFulfilldate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseTodayDate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSettingsGenerator
            // 
            this.lblSettingsGenerator.Location = new System.Drawing.Point(20, 23);
            this.lblSettingsGenerator.Name = "lblSettingsGenerator";
            this.lblSettingsGenerator.Size = new System.Drawing.Size(190, 13);
            this.lblSettingsGenerator.TabIndex = 0;
            this.lblSettingsGenerator.Text = "Fiscal document generator";
            // 
            // cbSettingsGenerator
            // 
            this.cbSettingsGenerator.Location = new System.Drawing.Point(220, 20);
            this.cbSettingsGenerator.Name = "cbSettingsGenerator";
            this.cbSettingsGenerator.Size = new System.Drawing.Size(300, 20);
            this.cbSettingsGenerator.TabIndex = 1;
            // 
            // ckAllowResending
            // 
            this.ckAllowResending.Location = new System.Drawing.Point(20, 46);
            this.ckAllowResending.Name = "ckAllowResending";
            this.ckAllowResending.Properties.Caption = "Allow resending";
            this.ckAllowResending.Size = new System.Drawing.Size(420, 20);
            this.ckAllowResending.TabIndex = 2;
            // 
            // ckUseServer
            // 
            this.ckUseServer.Location = new System.Drawing.Point(20, 72);
            this.ckUseServer.Name = "ckUseServer";
            this.ckUseServer.Properties.Caption = "Use the server";
            this.ckUseServer.Size = new System.Drawing.Size(420, 20);
            this.ckUseServer.TabIndex = 3;
            // 
            // ckFulfillIfNotGenerated
            // 
            this.ckFulfillIfNotGenerated.Location = new System.Drawing.Point(20, 98);
            this.ckFulfillIfNotGenerated.Name = "ckFulfillIfNotGenerated";
            this.ckFulfillIfNotGenerated.Properties.Caption = "Fulfill even if not generated";
            this.ckFulfillIfNotGenerated.Size = new System.Drawing.Size(420, 20);
            this.ckFulfillIfNotGenerated.TabIndex = 4;
            // 
            // ckUseFiscalNumbering
            // 
            this.ckUseFiscalNumbering.Location = new System.Drawing.Point(20, 124);
            this.ckUseFiscalNumbering.Name = "ckUseFiscalNumbering";
            this.ckUseFiscalNumbering.Properties.Caption = "Use fiscal numbering";
            this.ckUseFiscalNumbering.Size = new System.Drawing.Size(420, 20);
            this.ckUseFiscalNumbering.TabIndex = 5;
            // 
            // ckUseFulfilldate
            // 
            this.ckUseFulfilldate.Location = new System.Drawing.Point(20, 150);
            this.ckUseFulfilldate.Name = "ckUseFulfilldate";
            this.ckUseFulfilldate.Properties.Caption = "Use the fulfill date";
            this.ckUseFulfilldate.Size = new System.Drawing.Size(420, 20);
            this.ckUseFulfilldate.TabIndex = 6;
            // 
            // ckUseTodayDate
            // 
            this.ckUseTodayDate.Location = new System.Drawing.Point(20, 176);
            this.ckUseTodayDate.Name = "ckUseTodayDate";
            this.ckUseTodayDate.Properties.Caption = "Use today's date";
            this.ckUseTodayDate.Size = new System.Drawing.Size(420, 20);
            this.ckUseTodayDate.TabIndex = 7;
            // 
            // FiscalInterfaceSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lblSettingsGenerator);
            this.Controls.Add(this.cbSettingsGenerator);
            this.Controls.Add(this.ckAllowResending);
            this.Controls.Add(this.ckUseServer);
            this.Controls.Add(this.ckFulfillIfNotGenerated);
            this.Controls.Add(this.ckUseFiscalNumbering);
            this.Controls.Add(this.ckUseFulfilldate);
            this.Controls.Add(this.ckUseTodayDate);
            this.Name = "FiscalInterfaceSettingsPropertyPage";
            this.Size = new System.Drawing.Size(560, 222);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSettingsGenerator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckAllowResending.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckFulfillIfNotGenerated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseFiscalNumbering.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseFulfilldate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseTodayDate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit cbSettingsGenerator;
        private DevExpress.XtraEditors.LabelControl lblSettingsGenerator;
        private DevExpress.XtraEditors.CheckEdit ckAllowResending;
        private DevExpress.XtraEditors.CheckEdit ckUseServer;
        private DevExpress.XtraEditors.CheckEdit ckFulfillIfNotGenerated;
        private DevExpress.XtraEditors.CheckEdit ckUseFiscalNumbering;
        private DevExpress.XtraEditors.CheckEdit ckUseFulfilldate;
        private DevExpress.XtraEditors.CheckEdit ckUseTodayDate;
    }
}
