/*
 * Lists the compliance events of the chosen period. The grid's rows delegate calls
 * complianceEvents, which opens a new XPO session on was.dataLayer for each load, queries the
 * repository and returns the events as a list.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Compliance;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Application.TabControls.Reports.Panels
{
    /// <summary>
    /// The compliance events triggered in the period (ComplianceReportRepository).
    /// </summary>
    public partial class ComplainceReportPanel : DateRangeFilteredReportPanel
    {
        public ComplainceReportPanel()
        {
            InitializeComponent();
            gridComplianceEvents.rows = (from, to) => complianceEvents(from, to);
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(gridComplianceEvents);
        }

        private System.Collections.IList complianceEvents(DateTime from, DateTime to)
        {
            using (var session = new Session(was.dataLayer))
            {
                // ToList runs the query while the session is still open; the using block disposes
                // the session once the list is returned.
                return new ComplianceReportRepository { XpoSession = session }.GetComplianceEventsForDateRange(from, to).ToList();
            }
        }
    }
}
