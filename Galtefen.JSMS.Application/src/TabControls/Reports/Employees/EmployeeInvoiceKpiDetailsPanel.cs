/*
 * Shows each employee's invoice KPI entries for a date range in one grid. The grid's row source
 * calls the sales provider's asynchronous query and waits for its result, and refresh reloads the
 * grid after the base refresh.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Application.TabControls.Reports.Employees
{
    /// <summary>
    /// Each employee's share of the invoices of the period, invoice by invoice
    /// (SalesReportDataProvider.GetUserKpiEntries).
    /// </summary>
    public partial class EmployeeInvoiceKpiDetailsPanel : DateRangeFilteredReportPanel
    {
        public EmployeeInvoiceKpiDetailsPanel()
        {
            InitializeComponent();
            // Result blocks the calling thread until the task finishes. If the query fails, the
            // error comes out wrapped in an AggregateException.
            gridKpiEntries.rows = (from, to) => SalesReportDataProvider.getInstance(was).GetUserKpiEntries(from, to).Result.ToList();
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(gridKpiEntries);
        }
    }
}
