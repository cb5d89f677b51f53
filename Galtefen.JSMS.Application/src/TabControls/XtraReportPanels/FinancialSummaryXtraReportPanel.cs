/*
 * Date-range-filtered report panel whose report source is the payment summary report controller
 * passed to the constructor.
 */
using Galtefen.JSMS.Business.Reports;
using Galtefen.JSMS.Business.Reports.EndOfDay;

namespace Galtefen.JSMS.Application.TabControls.XtraReportPanels
{
    class FinancialSummaryXtraReportPanel : Reports.DateRangeFilteredXtraReportPanel
    {
        #region [CONSTRUCTORS]

        /// <summary>
        /// Initializes the panel with the specified parameters.
        /// </summary>
        public FinancialSummaryXtraReportPanel(PaymentSummaryReportController source)
        {
            // Applies localized resources, including button images, to the inherited Excel, print,
            // date-selection and group controls before the report source is assigned.
            InitializeComponent();
            this.ReportSource = source;
        }

        #endregion

        #region [WINDOWS FORM DESIGNER GENERATED CODE]

        /// <summary>
        /// Method required for supporting Designer.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                      new System.ComponentModel.ComponentResourceManager(typeof(FinancialSummaryXtraReportPanel));

            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExcel
            // 
            resources.ApplyResources(btnExcel, "btnExcel");
            btnExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.ImageOptions.Image")));
            btnExcel.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnExcel.ImageOptions.ImageIndex")));
            // 
            // sbPrintReport
            // 
            resources.ApplyResources(sbPrintReport, "sbPrintReport");
            sbPrintReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbPrintReport.ImageOptions.Image")));
            sbPrintReport.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbPrintReport.ImageOptions.ImageIndex")));
            // 
            // rptDateSelection1
            // 
            resources.ApplyResources(rptDateSelection1, "rptDateSelection1");
            // 
            // groupControl1
            // 
            resources.ApplyResources(groupControl1, "groupControl1");
            // 
            // FinancialSummaryXtraReportPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FinancialSummaryXtraReportPanel";
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
