using Galtefen.JSMS.Business.DataAccess.Reports.Inventory;

namespace Galtefen.JSMS.Application.TabControls.SubControls
{
    /// <summary>
    /// Products whose quantity on hand is negative, per location (InventoryReportDataProvider.GetAllNegativeQty).
    /// </summary>
    public class NegativeInventoryQtys : InventoryReportGrid
    {
        public NegativeInventoryQtys()
        {
            lblReportName.Text = "Negative Inventory Quantities";
            rows = (from, to) => InventoryReportDataProvider.getInstance(was).GetAllNegativeQty(from, to);
        }
    }
}
