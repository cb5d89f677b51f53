/*
 * Lists the top-selling items for the chosen period. The grid's rows delegate passes the from and
 * to dates to the provider and reads was only when it runs, and refresh() passes the grid to
 * refreshControl after the base refresh.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Inventory;

namespace Galtefen.JSMS.Application.TabControls.Reports.Inventory
{
    /// <summary>
    /// The products sold in the period, most sold first (InventoryReportDataProvider.getTopSellingItems).
    /// </summary>
    public partial class InventorySoldReportPanel : DateRangeFilteredReportPanel
    {
        public InventorySoldReportPanel()
        {
            InitializeComponent();
            gridInventorySold.rows = (from, to) => InventoryReportDataProvider.getInstance(was).getTopSellingItems(from, to);
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(gridInventorySold);
        }
    }
}
