using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The sales details of a period (SalesReportDataProvider): the sales KPIs, the KPIs by employee,
    /// the void or parked invoices, the invoices over 5,000 and the out-of-town sales.
    /// </summary>
    public partial class SalesDetailSummaryReportPanel : StackedReportPanel
    {
        public SalesDetailSummaryReportPanel()
        {
            InitializeComponent();
            AddReports(gridKpi, gridKpiByEmployee, gridVoidOrParked, gridGreaterThan5K, gridOutOfTown);
            gridKpi.rows = (from, to) => SalesReportDataProvider.getInstance(was).getIxmezoSalesKPI(from, to);
            gridKpiByEmployee.rows = (from, to) => SalesReportDataProvider.getInstance(was).getIxmezoSalesKPIByEmployee(from, to).ToList();
            gridVoidOrParked.rows = (from, to) => SalesReportDataProvider.getInstance(was).getVoidOrParkedInvoices(from, to);
            gridGreaterThan5K.rows = (from, to) => SalesReportDataProvider.getInstance(was).getInvoiceForMonth(from, to);
            gridOutOfTown.rows = (from, to) => SalesReportDataProvider.getInstance(was).getInvoicesForOutOfTownSales(from, to);
        }
    }
}
