using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using System.Collections;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The customer order lines of the period still waiting to be invoiced (back orders,
    /// SalesReportDataProvider.getBackOrdersPending).
    /// </summary>
    public partial class ReportSummaryReportPanel : DateRangeFilteredReportPanel
    {
        public ReportSummaryReportPanel()
        {
            InitializeComponent();
            gridBackOrders.rows = (from, to) => SalesReportDataProvider.getInstance(was).getBackOrdersPending(from, to) as IList;
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(gridBackOrders);
        }
    }
}
