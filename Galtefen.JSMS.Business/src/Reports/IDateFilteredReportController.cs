using System;
using DevExpress.XtraReports.UI;

namespace Galtefen.JSMS.Business.Reports
{
    /// <summary>
    /// A report made for a date range, as the date-range report panels show it.
    /// </summary>
    public interface IDateFilteredReportController
    {
        XtraReport GenerateReport(DateTime startDate, DateTime endDate);
    }
}
