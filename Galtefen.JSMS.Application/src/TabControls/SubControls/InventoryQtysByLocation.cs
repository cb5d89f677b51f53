/*
 * Shows the on-hand quantity of each product at each location in an inventory report grid, titled
 * in the constructor and fed by the provider for the given dates.
 */
using Galtefen.JSMS.Business.DataAccess.Reports.Inventory;

namespace Galtefen.JSMS.Application.TabControls.SubControls
{
    /// <summary>
    /// Quantities on hand per product and location (InventoryReportDataProvider.getAllInventoryByLocation).
    /// </summary>
    public class InventoryQtysByLocation : InventoryReportGrid
    {
        public InventoryQtysByLocation()
        {
            lblReportName.Text = "Inventory by Location";
            rows = (from, to) => InventoryReportDataProvider.getInstance(was).getAllInventoryByLocation(from, to);
        }
    }
}
