using System;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Reports;
using Galtefen.JSMS.Business.Reports.Custom.ColombiaSyretec.DailySales;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The Colombian (Syretec) daily sales report of the period, as SyretecDailySalesReportController builds it (GenerateAndioReport): shown, exported to Excel or printed.
    /// </summary>
    public class SyretecCustomReportPanel : DateRangeFilteredXtraReportPanel
    {
        public SyretecCustomReportPanel()
        {
            ReportSource = new SyretecCustomReportSource();
        }

        private class SyretecCustomReportSource : IDateFilteredReportController
        {
            public XtraReport GenerateReport(DateTime startDate, DateTime endDate)
            {
                return new SyretecDailySalesReportController().GenerateAndioReport(startDate, endDate);
            }
        }
    }
}
