/*
 * Shows the inventory moved between locations over the chosen period. The grid's rows delegate
 * passes the from and to dates to the provider, and refresh() runs the base refresh, then passes
 * the grid to refreshControl.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Inventory;

namespace Galtefen.JSMS.Application.TabControls.Reports.Inventory
{
    /// <summary>
    /// The inventory moved between locations in the period
    /// (InventoryReportDataProvider.getAllInventoryMovedItemsByLocation).
    /// </summary>
    public partial class InventoryMoveReportPanel : DateRangeFilteredReportPanel
    {
        public InventoryMoveReportPanel()
        {
            InitializeComponent();
            // was is read each time the delegate runs, so the session handed in after construction
            // is the one used.
            gridInventoryMoves.rows = (from, to) => InventoryReportDataProvider.getInstance(was).getAllInventoryMovedItemsByLocation(from, to);
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(gridInventoryMoves);
        }
    }
}
