/*
 * Shows each employee's sales for the chosen period next to a second period, in one grid. The
 * grid's row source reads the current period and the base panel's _previousStart and _previousEnd,
 * and refresh reloads the grid after the base refresh.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The sales of the period by employee beside those of the period compared with
    /// (SalesReportDataProvider.getEmployeePivotSales).
    /// </summary>
    public partial class EmployeeSalesComparisionReportPanel : ComparisonReportPanel
    {
        public EmployeeSalesComparisionReportPanel()
        {
            InitializeComponent();
            // The lambda reads _previousStart and _previousEnd each time it runs, so it uses
            // whatever values the base panel holds at that moment. The provider's result goes to
            // the grid without a ToList.
            gridEmployeeComparison.rows = (from, to) => SalesReportDataProvider.getInstance(was).getEmployeePivotSales(from, to, _previousStart, _previousEnd);
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(gridEmployeeComparison);
        }
    }
}
