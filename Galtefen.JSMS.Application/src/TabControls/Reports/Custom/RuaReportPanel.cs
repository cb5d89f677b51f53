/*
 * Wraps an invoice report control in the date-range panel and adds a header with Excel export and
 * print preview. Each refresh runs the base refresh, then passes the embedded report to
 * refreshControl. Both buttons read the embedded report's gridView1 and gridControl1 rather than a
 * grid of this panel's own.
 */
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports.Custom;
using Galtefen.JSMS.Business.Constants;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.TabControls.Reports.Custom
{
    /// <summary>
    /// Hosts an RUAInvoiceReport under the date-range filter. The export and print buttons act on
    /// that control's grid.
    /// </summary>
    public class RuaReportPanel : DateRangeFilteredReportPanel
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// InitializeComponent sets its manager and was to null and its title to empty. Refresh
        /// hands it to refreshControl.
        /// </summary>
        private RUAInvoiceReport ruaInvoiceReport1;
        public DevExpress.XtraEditors.PanelControl pnlHeader;
        public DevExpress.XtraEditors.SimpleButton btnExcel;
        public DevExpress.XtraEditors.SimpleButton sbPrintReport;
        public DevExpress.XtraEditors.LabelControl lblReportName;

        public RuaReportPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base class refreshes first, so the embedded report loads with the current date
        /// selection.
        /// </summary>
        public override void refresh()
        {
            base.refresh();
 

            refreshControl(ruaInvoiceReport1);
        }
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            // Exports the embedded report's view, so the file matches what that control currently
            // shows.
            GridHelper.ExportToExcel(ruaInvoiceReport1.gridView1);
        }
        private void SbPrintReport_Click(object sender, EventArgs e)
        {
            // Prints the embedded report's grid with its title and the configured store name.
            ruaInvoiceReport1.gridControl1.ShowJSMSPrintPreview(Properties.Resources.RUAInvoiceReportTitle,
                _was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName), true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The embedded report and the header are child controls, so base.Dispose releases
            // them.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header with both buttons and the label, and adds it and the embedded report
        /// with localized resources. The SetChildIndex calls leave the filter group first, then the
        /// header, then the report.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuaReportPanel));
            this.ruaInvoiceReport1 = new RUAInvoiceReport();
            this.pnlHeader = new DevExpress.XtraEditors.PanelControl();
            this.btnExcel = new DevExpress.XtraEditors.SimpleButton();
            this.sbPrintReport = new DevExpress.XtraEditors.SimpleButton();
            this.lblReportName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // rptDateSelection1
            // 
            resources.ApplyResources(this.rptDateSelection1, "rptDateSelection1");
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            // 
            // ruaInvoiceReport1
            // 
            resources.ApplyResources(this.ruaInvoiceReport1, "ruaInvoiceReport1");
            this.ruaInvoiceReport1.manager = null;
            this.ruaInvoiceReport1.Name = "ruaInvoiceReport1";
            this.ruaInvoiceReport1.title = "";
            this.ruaInvoiceReport1.was = null;
            // 
            // pnlHeader
            // 
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnlHeader.Appearance.Options.UseBackColor = true;
            this.pnlHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.pnlHeader.Controls.Add(this.btnExcel);
            this.pnlHeader.Controls.Add(this.sbPrintReport);
            this.pnlHeader.Controls.Add(this.lblReportName);
            this.pnlHeader.Name = "pnlHeader";
            // 
            // btnExcel
            // 
            resources.ApplyResources(this.btnExcel, "btnExcel");
            this.btnExcel.ImageOptions.Image = Properties.Resources.Excel_16;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Click += new System.EventHandler(this.BtnExcel_Click);
            // 
            // sbPrintReport
            // 
            resources.ApplyResources(this.sbPrintReport, "sbPrintReport");
            this.sbPrintReport.ImageOptions.Image = Properties.Resources.printer;
            this.sbPrintReport.Name = "sbPrintReport";
            this.sbPrintReport.Click += new System.EventHandler(this.SbPrintReport_Click);
            // 
            // lblReportName
            // 
            this.lblReportName.Appearance.Options.UseTextOptions = true;
            this.lblReportName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblReportName, "lblReportName");
            this.lblReportName.Name = "lblReportName";
            // 
            // RuaReportPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.ruaInvoiceReport1);
            this.Name = "RuaReportPanel";
            this.Controls.SetChildIndex(this.ruaInvoiceReport1, 0);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
        }

    }

}
