using System.Drawing;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    public partial class BaseReportSubControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseReportSubControl));
            this.pnlHeader = new DevExpress.XtraEditors.PanelControl();
            this.btnExcel = new DevExpress.XtraEditors.SimpleButton();
            this.sbPrintReport = new DevExpress.XtraEditors.SimpleButton();
            this.lblReportName = new DevExpress.XtraEditors.LabelControl();
            this.pboxProgress = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxProgress.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Controls.Add(this.btnExcel);
            this.pnlHeader.Controls.Add(this.sbPrintReport);
            this.pnlHeader.Controls.Add(this.lblReportName);
            this.pnlHeader.Name = "pnlHeader";
            // 
            // btnExcel
            // 
            resources.ApplyResources(this.btnExcel, "btnExcel");
            this.btnExcel.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Excel_16;
            this.btnExcel.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnExcel.ImageOptions.ImageIndex")));
            this.btnExcel.Name = "btnExcel";
            // 
            // sbPrintReport
            // 
            resources.ApplyResources(this.sbPrintReport, "sbPrintReport");
            this.sbPrintReport.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.printer;
            this.sbPrintReport.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbPrintReport.ImageOptions.ImageIndex")));
            this.sbPrintReport.Name = "sbPrintReport";
            // 
            // lblReportName
            // 
            resources.ApplyResources(this.lblReportName, "lblReportName");
            this.lblReportName.Appearance.FontSizeDelta = ((int)(resources.GetObject("lblReportName.Appearance.FontSizeDelta")));
            this.lblReportName.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("lblReportName.Appearance.FontStyleDelta")));
            this.lblReportName.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblReportName.Appearance.GradientMode")));
            this.lblReportName.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblReportName.Appearance.Image")));
            this.lblReportName.Appearance.Options.UseTextOptions = true;
            this.lblReportName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblReportName.Name = "lblReportName";
            // 
            // pboxProgress
            // 
            resources.ApplyResources(this.pboxProgress, "pboxProgress");
            this.pboxProgress.EditValue = global::Galtefen.JSMS.Application.Properties.Resources.progress;
            this.pboxProgress.Name = "pboxProgress";
            this.pboxProgress.Properties.AccessibleDescription = resources.GetString("pboxProgress.Properties.AccessibleDescription");
            this.pboxProgress.Properties.AccessibleName = resources.GetString("pboxProgress.Properties.AccessibleName");
            this.pboxProgress.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pboxProgress.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("pboxProgress.Properties.Appearance.FontSizeDelta")));
            this.pboxProgress.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("pboxProgress.Properties.Appearance.FontStyleDelta")));
            this.pboxProgress.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pboxProgress.Properties.Appearance.GradientMode")));
            this.pboxProgress.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pboxProgress.Properties.Appearance.Image")));
            this.pboxProgress.Properties.Appearance.Options.UseBackColor = true;
            this.pboxProgress.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pboxProgress.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pboxProgress);
            this.Name = "BaseReportSubControl";
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxProgress.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        
        public DevExpress.XtraEditors.PanelControl pnlHeader;
        public DevExpress.XtraEditors.SimpleButton btnExcel;
        public DevExpress.XtraEditors.SimpleButton sbPrintReport;
        public DevExpress.XtraEditors.LabelControl lblReportName;
        private DevExpress.XtraEditors.PictureEdit pboxProgress;
    }
}
