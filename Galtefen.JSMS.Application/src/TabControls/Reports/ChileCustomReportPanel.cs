using System;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Reports;
using Galtefen.JSMS.Business.Reports.Custom.ColombiaSyretec.DailySales;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The Chilean daily sales summary (comprobante de ventas) of the period, as SyretecDailySalesReportController builds it (GenerateChileReport): shown, exported to Excel or printed.
    /// </summary>
    public class ChileCustomReportPanel : DateRangeFilteredXtraReportPanel
    {
        public ChileCustomReportPanel()
        {
            ReportSource = new ChileCustomReportSource();
        }

        private class ChileCustomReportSource : IDateFilteredReportController
        {
            public XtraReport GenerateReport(DateTime startDate, DateTime endDate)
            {
                return new SyretecDailySalesReportController().GenerateChileReport(startDate, endDate);
            }
        }
    }
}
