/*
 * Shows the period's card transactions in one grid. The constructor gives the grid a row source
 * that asks SalesReportDataProvider for the processing summary of the chosen dates, and refresh
 * reloads that grid.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using System.Collections;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The card transactions of the period as the card processor reports them, newest first
    /// (SalesReportDataProvider.getCreditCardProcessingSummary).
    /// </summary>
    public partial class SalesCreditCardProcessingSummaryReportPanel : DateRangeFilteredReportPanel
    {
        public SalesCreditCardProcessingSummaryReportPanel()
        {
            InitializeComponent();
            // The as cast yields null when the provider's result is not an IList.
            gridCardTransactions.rows = (from, to) => SalesReportDataProvider.getInstance(was).getCreditCardProcessingSummary(from, to, was) as IList;
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(gridCardTransactions);
        }
    }
}
