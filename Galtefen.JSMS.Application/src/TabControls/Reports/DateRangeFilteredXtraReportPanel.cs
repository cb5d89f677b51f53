/*
 * Adds a print control inside the frame and Excel and Print buttons on the period picker. Each
 * refresh asks ReportSource for a new report for the picker's period and builds it into the
 * control. The buttons act on the latest report and do nothing before one exists.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Reports;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// A report panel whose report is an XtraReport that its controller (ReportSource) builds for
    /// the chosen period: shown in the panel, exported to Excel or previewed for printing.
    /// </summary>
    public class DateRangeFilteredXtraReportPanel : DateRangeFilteredReportPanel
    {
        protected SimpleButton btnExcel;
        protected SimpleButton sbPrintReport;
        private readonly PrintControl printControl1;
        private XtraReport _report;

        public DateRangeFilteredXtraReportPanel()
        {
            printControl1 = new PrintControl { Name = "printControl1", Dock = DockStyle.Fill };
            groupControl1.Controls.Add(printControl1);
            btnExcel = new SimpleButton { Name = "btnExcel", Text = "Excel" };
            sbPrintReport = new SimpleButton { Name = "sbPrintReport", Text = "Print" };
            btnExcel.Click += (s, e) => ExportToExcel();
            sbPrintReport.Click += (s, e) => _report?.ShowPreview();
            rptDateSelection1.Controls.Add(btnExcel);
            rptDateSelection1.Controls.Add(sbPrintReport);
            // With docking, controls are laid out from the back of the z-order, so keeping the
            // Fill frame in front lets it take only the space the Top picker leaves.
            groupControl1.BringToFront();
        }

        /// <summary>Builds the period's report.</summary>
        public IDateFilteredReportController ReportSource { get; set; }

        public override void refresh()
        {
            base.refresh();
            // Without a report source or a session, any earlier report stays shown.
            if (ReportSource == null || was == null)
            {
                return;
            }
            _report = ReportSource.GenerateReport(selectedStartDate, selectedEndDate);
            printControl1.PrintingSystem = _report.PrintingSystem;
            // The printing system is bound before the document is built, so the pages appear in
            // the control; true builds the pages in the background.
            _report.CreateDocument(true);
        }

        private void ExportToExcel()
        {
            if (_report == null)
            {
                return;
            }
            using (var dlg = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", DefaultExt = "xlsx" })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    _report.ExportToXlsx(dlg.FileName);
                }
            }
        }
    }
}
