/*
 * Builds and previews an employee ranking report. The constructor fills the report's two XPO data
 * sources with in-memory objects created in a new Session: one header object carrying the filter
 * strings, and one row per ranking entry. ShowReport must be called once, after construction. It
 * blocks on a modal preview and then disposes both the report and the session, so the instance
 * can't be reused afterwards.
 */
using DevExpress.XtraReports.UI;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// A plain holder for the filter values as strings; the constructor copies them into the
    /// report's header data source.
    /// </summary>
    public class Filter
    {
        public string period { get; set; }
        public string range { get; set; }
        public string minimunSales { get; set; }
        public string inactives { get; set; }
    }
    public class EmployeeRankingPrint<ReportDataSource, ReportUI>
            where ReportDataSource : IReportEmployeeRankingDataSource, new()
            where ReportUI : XtraReport, IEmployeeRankingsReport, new()
    {
        protected Session _session;
        protected AppSession _was;
        protected ReportDataSource _Source;
        protected ReportUI _RptUI;

        public EmployeeRankingPrint(Filter filters, List<DataAccess.Reports.Sales.EmployeeRanking> data, AppSession was)
        {
            _was = was;
            // The session is opened on the application session's data layer and owned by this
            // object; ShowReport disposes it.
            _session = new Session(was.dataLayer);
            _RptUI = new ReportUI();
            _RptUI.xpDataSource.Session = _session;
            // With loading disabled the collection holds only the objects added below and does not
            // query the database; xpDataSource2 is set up the same way.
            _RptUI.xpDataSource.LoadingEnabled = false;
            // Exactly one header object carries the four filter values into the report.
            _RptUI.xpDataSource.Add(new ReportEmployeeRankingDataSource(_was, _session) { period = filters.period, range = filters.range, minimunSales = filters.minimunSales , inactives = filters.inactives  });

            // Each ranking entry is copied field by field into a session-bound
            // EmployeeRankingDataSource; an empty list gives a report with no detail rows.
            List<EmployeeRankingDataSource> e = data.Select(er => new EmployeeRankingDataSource(_session) { ads = er.ads, adsRanking = er.adsRanking, aur = er.aur, aurRanking = er.aurRanking, name = er.name, netSales = er.netSales, salesRanking = er.salesRanking, totalPoints = er.totalPoints, totalRanking = er.totalRanking, upt = er.upt, uptRanking = er.uptRanking }).ToList();

            _RptUI.xpDataSource2.Session = _session;
            _RptUI.xpDataSource2.LoadingEnabled = false;
            _RptUI.xpDataSource2.AddRange(e);
        }

        /// <summary>
        /// Opens a modal preview dialog and blocks until the user closes it, then releases the
        /// report and its session.
        /// </summary>
        public void ShowReport()
        {
            try
            {
                _RptUI.ShowPreviewDialog();
            }
            finally
            {
                _RptUI.Dispose();
                // Disposed after the report, in the finally block, so the session is released even
                // if the preview throws.
                _session.Dispose();
            }
        }
    }
}
