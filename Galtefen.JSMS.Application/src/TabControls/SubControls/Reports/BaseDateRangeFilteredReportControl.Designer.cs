using System.ComponentModel;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    public partial class  BaseDateRangeFilteredReportControl: BaseSubControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseDateRangeFilteredReportControl));
            this.pnlHeader = new DevExpress.XtraEditors.PanelControl();
            this.btnExcel = new DevExpress.XtraEditors.SimpleButton();
            this.sbPrintReport = new DevExpress.XtraEditors.SimpleButton();
            this.lblReportName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.btnExcel);
            this.pnlHeader.Controls.Add(this.sbPrintReport);
            this.pnlHeader.Controls.Add(this.lblReportName);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // btnExcel
            // 
            resources.ApplyResources(this.btnExcel, "btnExcel");
            this.btnExcel.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Excel_16;
            this.btnExcel.Name = "btnExcel";
            // 
            // sbPrintReport
            // 
            resources.ApplyResources(this.sbPrintReport, "sbPrintReport");
            this.sbPrintReport.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.printer;
            this.sbPrintReport.Name = "sbPrintReport";
            // 
            // lblReportName
            // 
            resources.ApplyResources(this.lblReportName, "lblReportName");
            this.lblReportName.Appearance.Options.UseTextOptions = true;
            this.lblReportName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblReportName.Name = "lblReportName";
            // 
            // BaseDateRangeFilteredReportControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlHeader);
            this.Name = "BaseDateRangeFilteredReportControl";
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.PanelControl pnlHeader;
        public DevExpress.XtraEditors.SimpleButton btnExcel;
        public DevExpress.XtraEditors.SimpleButton sbPrintReport;
        public DevExpress.XtraEditors.LabelControl lblReportName;
    }

}
