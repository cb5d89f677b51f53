using Galtefen.JSMS.Business.DataAccess.Reports.Inventory;

namespace Galtefen.JSMS.Application.TabControls.SubControls
{
    /// <summary>
    /// Inventory turn of each product over the period: opening and closing balances, sold, cost and retail (InventoryReportDataProvider.getInventoryTurn, all vendors).
    /// </summary>
    public class InventoryTurnReport : InventoryReportGrid
    {
        public InventoryTurnReport()
        {
            lblReportName.Text = "Inventory Turn Report";
            rows = (from, to) => InventoryReportDataProvider.getInstance(was).getInventoryTurn(from, to, 0);
        }
    }
}
