using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    partial class BaseAsyncXtraReportContainerControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseAsyncXtraReportContainerControl));
            this.printControl1 = new DevExpress.XtraPrinting.Control.PrintControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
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
            // 
            // pnlHeader
            // 
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            // 
            // sbPrintReport
            // 
            resources.ApplyResources(this.sbPrintReport, "sbPrintReport");
            this.sbPrintReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbPrintReport.ImageOptions.Image")));
            this.sbPrintReport.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbPrintReport.ImageOptions.ImageIndex")));
            // 
            // btnExcel
            // 
            resources.ApplyResources(this.btnExcel, "btnExcel");
            this.btnExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.ImageOptions.Image")));
            this.btnExcel.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnExcel.ImageOptions.ImageIndex")));
            // 
            // printControl1
            // 
            resources.ApplyResources(this.printControl1, "printControl1");
            this.printControl1.Name = "printControl1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.printControl1);
            this.Name = "BaseAsyncXtraReportContainerControl";
            this.Controls.SetChildIndex(this.printControl1, 0);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraPrinting.Control.PrintControl printControl1;

    }
}
