namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    partial class DatabaseBackupsPropertyPage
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
            this.tsFullBackupEvery = new DevExpress.XtraEditors.TimeSpanEdit();
            this.lblFullBackupEvery = new DevExpress.XtraEditors.LabelControl();
            this.tsFullBackupAt = new DevExpress.XtraEditors.TimeSpanEdit();
            this.lblFullBackupAt = new DevExpress.XtraEditors.LabelControl();
            this.tsIncrementalEvery = new DevExpress.XtraEditors.TimeSpanEdit();
            this.lblIncrementalEvery = new DevExpress.XtraEditors.LabelControl();
            this.tsIncrementalAt = new DevExpress.XtraEditors.TimeSpanEdit();
            this.lblIncrementalAt = new DevExpress.XtraEditors.LabelControl();
            this.tsTransactionLogEvery = new DevExpress.XtraEditors.TimeSpanEdit();
            this.lblTransactionLogEvery = new DevExpress.XtraEditors.LabelControl();
            this.txtFolder = new DevExpress.XtraEditors.TextEdit();
            this.lblFolder = new DevExpress.XtraEditors.LabelControl();
            this.spDaysToKeep = new DevExpress.XtraEditors.SpinEdit();
            this.lblDaysToKeep = new DevExpress.XtraEditors.LabelControl();
            this.ckZipFiles = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsFullBackupEvery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsFullBackupAt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsIncrementalEvery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsIncrementalAt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsTransactionLogEvery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDaysToKeep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckZipFiles.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFullBackupEvery
            // 
            this.lblFullBackupEvery.Location = new System.Drawing.Point(20, 23);
            this.lblFullBackupEvery.Name = "lblFullBackupEvery";
            this.lblFullBackupEvery.Size = new System.Drawing.Size(190, 13);
            this.lblFullBackupEvery.TabIndex = 0;
            this.lblFullBackupEvery.Text = "Full backup every";
            // 
            // tsFullBackupEvery
            // 
            this.tsFullBackupEvery.Location = new System.Drawing.Point(220, 20);
            this.tsFullBackupEvery.Name = "tsFullBackupEvery";
            this.tsFullBackupEvery.Size = new System.Drawing.Size(300, 20);
            this.tsFullBackupEvery.TabIndex = 1;
            // 
            // lblFullBackupAt
            // 
            this.lblFullBackupAt.Location = new System.Drawing.Point(20, 49);
            this.lblFullBackupAt.Name = "lblFullBackupAt";
            this.lblFullBackupAt.Size = new System.Drawing.Size(190, 13);
            this.lblFullBackupAt.TabIndex = 2;
            this.lblFullBackupAt.Text = "Full backup at (UTC)";
            // 
            // tsFullBackupAt
            // 
            this.tsFullBackupAt.Location = new System.Drawing.Point(220, 46);
            this.tsFullBackupAt.Name = "tsFullBackupAt";
            this.tsFullBackupAt.Size = new System.Drawing.Size(300, 20);
            this.tsFullBackupAt.TabIndex = 3;
            // 
            // lblIncrementalEvery
            // 
            this.lblIncrementalEvery.Location = new System.Drawing.Point(20, 75);
            this.lblIncrementalEvery.Name = "lblIncrementalEvery";
            this.lblIncrementalEvery.Size = new System.Drawing.Size(190, 13);
            this.lblIncrementalEvery.TabIndex = 4;
            this.lblIncrementalEvery.Text = "Incremental backup every";
            // 
            // tsIncrementalEvery
            // 
            this.tsIncrementalEvery.Location = new System.Drawing.Point(220, 72);
            this.tsIncrementalEvery.Name = "tsIncrementalEvery";
            this.tsIncrementalEvery.Size = new System.Drawing.Size(300, 20);
            this.tsIncrementalEvery.TabIndex = 5;
            // 
            // lblIncrementalAt
            // 
            this.lblIncrementalAt.Location = new System.Drawing.Point(20, 101);
            this.lblIncrementalAt.Name = "lblIncrementalAt";
            this.lblIncrementalAt.Size = new System.Drawing.Size(190, 13);
            this.lblIncrementalAt.TabIndex = 6;
            this.lblIncrementalAt.Text = "Incremental backup at (UTC)";
            // 
            // tsIncrementalAt
            // 
            this.tsIncrementalAt.Location = new System.Drawing.Point(220, 98);
            this.tsIncrementalAt.Name = "tsIncrementalAt";
            this.tsIncrementalAt.Size = new System.Drawing.Size(300, 20);
            this.tsIncrementalAt.TabIndex = 7;
            // 
            // lblTransactionLogEvery
            // 
            this.lblTransactionLogEvery.Location = new System.Drawing.Point(20, 127);
            this.lblTransactionLogEvery.Name = "lblTransactionLogEvery";
            this.lblTransactionLogEvery.Size = new System.Drawing.Size(190, 13);
            this.lblTransactionLogEvery.TabIndex = 8;
            this.lblTransactionLogEvery.Text = "Transaction log every";
            // 
            // tsTransactionLogEvery
            // 
            this.tsTransactionLogEvery.Location = new System.Drawing.Point(220, 124);
            this.tsTransactionLogEvery.Name = "tsTransactionLogEvery";
            this.tsTransactionLogEvery.Size = new System.Drawing.Size(300, 20);
            this.tsTransactionLogEvery.TabIndex = 9;
            // 
            // lblFolder
            // 
            this.lblFolder.Location = new System.Drawing.Point(20, 153);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(190, 13);
            this.lblFolder.TabIndex = 10;
            this.lblFolder.Text = "Backup folder";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(220, 150);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(300, 20);
            this.txtFolder.TabIndex = 11;
            // 
            // lblDaysToKeep
            // 
            this.lblDaysToKeep.Location = new System.Drawing.Point(20, 179);
            this.lblDaysToKeep.Name = "lblDaysToKeep";
            this.lblDaysToKeep.Size = new System.Drawing.Size(190, 13);
            this.lblDaysToKeep.TabIndex = 12;
            this.lblDaysToKeep.Text = "Days to keep";
            // 
            // spDaysToKeep
            // 
            this.spDaysToKeep.Location = new System.Drawing.Point(220, 176);
            this.spDaysToKeep.Name = "spDaysToKeep";
            this.spDaysToKeep.Properties.IsFloatValue = false;
            this.spDaysToKeep.Size = new System.Drawing.Size(300, 20);
            this.spDaysToKeep.TabIndex = 13;
            // 
            // ckZipFiles
            // 
            this.ckZipFiles.Location = new System.Drawing.Point(20, 202);
            this.ckZipFiles.Name = "ckZipFiles";
            this.ckZipFiles.Properties.Caption = "Zip backup files";
            this.ckZipFiles.Size = new System.Drawing.Size(420, 20);
            this.ckZipFiles.TabIndex = 14;
            // 
            // DatabaseBackupsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lblFullBackupEvery);
            this.Controls.Add(this.tsFullBackupEvery);
            this.Controls.Add(this.lblFullBackupAt);
            this.Controls.Add(this.tsFullBackupAt);
            this.Controls.Add(this.lblIncrementalEvery);
            this.Controls.Add(this.tsIncrementalEvery);
            this.Controls.Add(this.lblIncrementalAt);
            this.Controls.Add(this.tsIncrementalAt);
            this.Controls.Add(this.lblTransactionLogEvery);
            this.Controls.Add(this.tsTransactionLogEvery);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.lblDaysToKeep);
            this.Controls.Add(this.spDaysToKeep);
            this.Controls.Add(this.ckZipFiles);
            this.Name = "DatabaseBackupsPropertyPage";
            this.Size = new System.Drawing.Size(560, 248);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsFullBackupEvery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsFullBackupAt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsIncrementalEvery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsIncrementalAt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsTransactionLogEvery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDaysToKeep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckZipFiles.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.TimeSpanEdit tsFullBackupEvery;
        private DevExpress.XtraEditors.LabelControl lblFullBackupEvery;
        private DevExpress.XtraEditors.TimeSpanEdit tsFullBackupAt;
        private DevExpress.XtraEditors.LabelControl lblFullBackupAt;
        private DevExpress.XtraEditors.TimeSpanEdit tsIncrementalEvery;
        private DevExpress.XtraEditors.LabelControl lblIncrementalEvery;
        private DevExpress.XtraEditors.TimeSpanEdit tsIncrementalAt;
        private DevExpress.XtraEditors.LabelControl lblIncrementalAt;
        private DevExpress.XtraEditors.TimeSpanEdit tsTransactionLogEvery;
        private DevExpress.XtraEditors.LabelControl lblTransactionLogEvery;
        private DevExpress.XtraEditors.TextEdit txtFolder;
        private DevExpress.XtraEditors.LabelControl lblFolder;
        private DevExpress.XtraEditors.SpinEdit spDaysToKeep;
        private DevExpress.XtraEditors.LabelControl lblDaysToKeep;
        private DevExpress.XtraEditors.CheckEdit ckZipFiles;
    }
}
