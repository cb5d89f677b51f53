namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    partial class UltraInterfacePropertyPage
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
            this.ckEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.txtUrl = new DevExpress.XtraEditors.TextEdit();
            this.lblUrl = new DevExpress.XtraEditors.LabelControl();
            this.txtStoreId = new DevExpress.XtraEditors.TextEdit();
            this.lblStoreId = new DevExpress.XtraEditors.LabelControl();
            this.txtFileImportFolder = new DevExpress.XtraEditors.TextEdit();
            this.lblFileImportFolder = new DevExpress.XtraEditors.LabelControl();
            this.txtFileImportDoneFolder = new DevExpress.XtraEditors.TextEdit();
            this.lblFileImportDoneFolder = new DevExpress.XtraEditors.LabelControl();
            this.txtFileImportReportEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblFileImportReportEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtFileImportStyleNumberMaps = new DevExpress.XtraEditors.MemoEdit();
            this.lblFileImportStyleNumberMaps = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoreId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileImportFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileImportDoneFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileImportReportEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileImportStyleNumberMaps.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckEnabled
            // 
            this.ckEnabled.Location = new System.Drawing.Point(20, 20);
            this.ckEnabled.Name = "ckEnabled";
            this.ckEnabled.Properties.Caption = "Enabled";
            this.ckEnabled.Size = new System.Drawing.Size(420, 20);
            this.ckEnabled.TabIndex = 0;
            // 
            // lblUrl
            // 
            this.lblUrl.Location = new System.Drawing.Point(20, 49);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(190, 13);
            this.lblUrl.TabIndex = 1;
            this.lblUrl.Text = "Url";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(220, 46);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(300, 20);
            this.txtUrl.TabIndex = 2;
            // 
            // lblStoreId
            // 
            this.lblStoreId.Location = new System.Drawing.Point(20, 75);
            this.lblStoreId.Name = "lblStoreId";
            this.lblStoreId.Size = new System.Drawing.Size(190, 13);
            this.lblStoreId.TabIndex = 3;
            this.lblStoreId.Text = "Store id";
            // 
            // txtStoreId
            // 
            this.txtStoreId.Location = new System.Drawing.Point(220, 72);
            this.txtStoreId.Name = "txtStoreId";
            this.txtStoreId.Size = new System.Drawing.Size(300, 20);
            this.txtStoreId.TabIndex = 4;
            // 
            // lblFileImportFolder
            // 
            this.lblFileImportFolder.Location = new System.Drawing.Point(20, 101);
            this.lblFileImportFolder.Name = "lblFileImportFolder";
            this.lblFileImportFolder.Size = new System.Drawing.Size(190, 13);
            this.lblFileImportFolder.TabIndex = 5;
            this.lblFileImportFolder.Text = "File import folder";
            // 
            // txtFileImportFolder
            // 
            this.txtFileImportFolder.Location = new System.Drawing.Point(220, 98);
            this.txtFileImportFolder.Name = "txtFileImportFolder";
            this.txtFileImportFolder.Size = new System.Drawing.Size(300, 20);
            this.txtFileImportFolder.TabIndex = 6;
            // 
            // lblFileImportDoneFolder
            // 
            this.lblFileImportDoneFolder.Location = new System.Drawing.Point(20, 127);
            this.lblFileImportDoneFolder.Name = "lblFileImportDoneFolder";
            this.lblFileImportDoneFolder.Size = new System.Drawing.Size(190, 13);
            this.lblFileImportDoneFolder.TabIndex = 7;
            this.lblFileImportDoneFolder.Text = "File import done folder";
            // 
            // txtFileImportDoneFolder
            // 
            this.txtFileImportDoneFolder.Location = new System.Drawing.Point(220, 124);
            this.txtFileImportDoneFolder.Name = "txtFileImportDoneFolder";
            this.txtFileImportDoneFolder.Size = new System.Drawing.Size(300, 20);
            this.txtFileImportDoneFolder.TabIndex = 8;
            // 
            // lblFileImportReportEmail
            // 
            this.lblFileImportReportEmail.Location = new System.Drawing.Point(20, 153);
            this.lblFileImportReportEmail.Name = "lblFileImportReportEmail";
            this.lblFileImportReportEmail.Size = new System.Drawing.Size(190, 13);
            this.lblFileImportReportEmail.TabIndex = 9;
            this.lblFileImportReportEmail.Text = "File import report e-mail";
            // 
            // txtFileImportReportEmail
            // 
            this.txtFileImportReportEmail.Location = new System.Drawing.Point(220, 150);
            this.txtFileImportReportEmail.Name = "txtFileImportReportEmail";
            this.txtFileImportReportEmail.Size = new System.Drawing.Size(300, 20);
            this.txtFileImportReportEmail.TabIndex = 10;
            // 
            // lblFileImportStyleNumberMaps
            // 
            this.lblFileImportStyleNumberMaps.Location = new System.Drawing.Point(20, 179);
            this.lblFileImportStyleNumberMaps.Name = "lblFileImportStyleNumberMaps";
            this.lblFileImportStyleNumberMaps.Size = new System.Drawing.Size(190, 13);
            this.lblFileImportStyleNumberMaps.TabIndex = 11;
            this.lblFileImportStyleNumberMaps.Text = "Style number maps";
            // 
            // txtFileImportStyleNumberMaps
            // 
            this.txtFileImportStyleNumberMaps.Location = new System.Drawing.Point(220, 176);
            this.txtFileImportStyleNumberMaps.Name = "txtFileImportStyleNumberMaps";
            this.txtFileImportStyleNumberMaps.Size = new System.Drawing.Size(300, 60);
            this.txtFileImportStyleNumberMaps.TabIndex = 12;
            // 
            // UltraInterfacePropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ckEnabled);
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.lblStoreId);
            this.Controls.Add(this.txtStoreId);
            this.Controls.Add(this.lblFileImportFolder);
            this.Controls.Add(this.txtFileImportFolder);
            this.Controls.Add(this.lblFileImportDoneFolder);
            this.Controls.Add(this.txtFileImportDoneFolder);
            this.Controls.Add(this.lblFileImportReportEmail);
            this.Controls.Add(this.txtFileImportReportEmail);
            this.Controls.Add(this.lblFileImportStyleNumberMaps);
            this.Controls.Add(this.txtFileImportStyleNumberMaps);
            this.Name = "UltraInterfacePropertyPage";
            this.Size = new System.Drawing.Size(560, 262);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoreId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileImportFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileImportDoneFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileImportReportEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileImportStyleNumberMaps.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckEnabled;
        private DevExpress.XtraEditors.TextEdit txtUrl;
        private DevExpress.XtraEditors.LabelControl lblUrl;
        private DevExpress.XtraEditors.TextEdit txtStoreId;
        private DevExpress.XtraEditors.LabelControl lblStoreId;
        private DevExpress.XtraEditors.TextEdit txtFileImportFolder;
        private DevExpress.XtraEditors.LabelControl lblFileImportFolder;
        private DevExpress.XtraEditors.TextEdit txtFileImportDoneFolder;
        private DevExpress.XtraEditors.LabelControl lblFileImportDoneFolder;
        private DevExpress.XtraEditors.TextEdit txtFileImportReportEmail;
        private DevExpress.XtraEditors.LabelControl lblFileImportReportEmail;
        private DevExpress.XtraEditors.MemoEdit txtFileImportStyleNumberMaps;
        private DevExpress.XtraEditors.LabelControl lblFileImportStyleNumberMaps;
    }
}
