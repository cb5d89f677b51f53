using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The sales of the period by vendor beside those of the period compared with
    /// (SalesReportDataProvider.getPivotSales).
    /// </summary>
    public partial class SalesComparisionReportPanel : ComparisonReportPanel
    {
        public SalesComparisionReportPanel()
        {
            InitializeComponent();
            gridSalesComparison.rows = (from, to) => SalesReportDataProvider.getInstance(was).getPivotSales(from, to, _previousStart, _previousEnd);
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(gridSalesComparison);
        }
    }
}
