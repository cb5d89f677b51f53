using System.Collections;
using Galtefen.JSMS.Business.DataAccess.Reports.Inventory;

namespace Galtefen.JSMS.Application.TabControls.SubControls
{
    /// <summary>
    /// The complete inventory of the active products, with what sold in the period and what is to reorder (InventoryReportDataProvider.getReorderReport, all vendors).
    /// </summary>
    public class InventoryList : InventoryReportGrid
    {
        public InventoryList()
        {
            lblReportName.Text = "Complete Inventory Report";
            rows = (from, to) => InventoryReportDataProvider.getInstance(was).getReorderReport(from, to, 0, true) as IEnumerable;
        }
    }
}
