/*
 * Shows the employee performance report for a date range in a single grid. Its row source asks the
 * sales report provider for the period's figures, and refresh reloads that grid after the base
 * refresh.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The employees' performance of the period without the extra columns
    /// (SalesReportDataProvider.getEmployeePerformanceReport).
    /// </summary>
    public partial class EmployeePerformancePanelLegacy : DateRangeFilteredReportPanel
    {
        public EmployeePerformancePanelLegacy()
        {
            InitializeComponent();
            // The lambda reads was each time it runs, not when it is built, so was may still be
            // unset at construction. The false flag goes to the provider as it stands, and ToList
            // turns the result into a list for the grid.
            gridEmployeePerformance.rows = (from, to) => SalesReportDataProvider.getInstance(was).getEmployeePerformanceReport(from, to, false).ToList();
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(gridEmployeePerformance);
        }
    }
}
