/*
 * Lists each location's inventory count statistics and opens a modal details dialog for the row
 * the user double-clicks. The constructor sets the grid's rows delegate and hooks the double-click
 * handler, and refresh() passes the grid to refreshControl after the base refresh.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Inventory;

namespace Galtefen.JSMS.Application.TabControls.Reports.Inventory
{
    /// <summary>
    /// How long ago each location's inventory was counted (InventoryReportDataProvider.GetProductLocationCounts);
    /// a double-click opens the location's counts.
    /// </summary>
    public partial class InventoryCountReportPanel : DateRangeFilteredReportPanel
    {
        public InventoryCountReportPanel()
        {
            InitializeComponent();
            // The from and to arguments go unused, so these rows do not depend on the chosen
            // period; was is read when the delegate runs, not at construction.
            gridLocationCounts.rows = (from, to) => InventoryReportDataProvider.getInstance(was).GetProductLocationCounts();
            gridLocationCounts.gridView1.DoubleClick += gridLocationCounts_DoubleClick;
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(gridLocationCounts);
        }

        private void gridLocationCounts_DoubleClick(object sender, EventArgs e)
        {
            // Nothing opens when no row is focused or the focused row is not a
            // ProductLocationCountStat.
            if (gridLocationCounts.gridView1.GetRow(gridLocationCounts.gridView1.FocusedRowHandle) is ProductLocationCountStat stat)
            {
                // The dialog is shown modally and disposed once it closes.
                using (var details = new InventoryLocationCountStatisticsDetailsGrid(stat, was))
                {
                    details.ShowDialog();
                }
            }
        }
    }
}
