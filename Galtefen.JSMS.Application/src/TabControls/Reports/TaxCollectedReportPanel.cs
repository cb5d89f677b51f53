/*
 * Stacks three tax grids for the period, each with its own row source from
 * SalesReportDataProvider. StackedReportPanel's refresh calls refreshControl on each of them, so
 * this panel needs no refresh of its own.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The tax collected in the period: by rate, by payment and the tax table summary
    /// (SalesReportDataProvider).
    /// </summary>
    public partial class TaxCollectedReportPanel : StackedReportPanel
    {
        public TaxCollectedReportPanel()
        {
            InitializeComponent();
            // AddReports fixes their order from top to bottom and gives each a third of the
            // height.
            AddReports(gridTaxCollected, gridTaxByPayment, gridTaxRates);
            gridTaxCollected.rows = (from, to) => SalesReportDataProvider.getInstance(was).getTaxCollectedReport(from, to).ToList();
            gridTaxByPayment.rows = (from, to) => SalesReportDataProvider.getInstance(was).getTaxCollectedByPaymentReport(from, to).ToList();
            gridTaxRates.rows = (from, to) => SalesReportDataProvider.getInstance(was).GetTaxRateReport(from, to).ToList();
        }
    }
}
