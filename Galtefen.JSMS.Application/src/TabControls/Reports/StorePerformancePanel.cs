/*
 * Shows the store's daily performance for a period in one grid. The grid's row source is set in
 * the constructor and read again each time refresh runs.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The store's performance day by day over the period (SalesReportDataProvider.getStorePerformanceReportDaily).
    /// </summary>
    public partial class StorePerformancePanel : DateRangeFilteredReportPanel
    {
        public StorePerformancePanel()
        {
            InitializeComponent();
            // ToList reads the daily rows into a list each time this source is called with a from
            // and to date.
            gridStorePerformance.rows = (from, to) => SalesReportDataProvider.getInstance(was).getStorePerformanceReportDaily(from, to).ToList();
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(gridStorePerformance);
        }
    }
}
