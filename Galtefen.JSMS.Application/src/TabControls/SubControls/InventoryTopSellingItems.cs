/*
 * Shows the best-selling items of a period in an inventory report grid, under an extra title label
 * docked at the top.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.DataAccess.Reports.Inventory;

namespace Galtefen.JSMS.Application.TabControls.SubControls
{
    /// <summary>
    /// The best-selling items of a period (InventoryReportDataProvider.getTopSellingItems), in a grid.
    /// </summary>
    public class InventoryTopSellingItems : InventoryReportGrid
    {
        public LabelControl lbReportTitle1;

        public InventoryTopSellingItems()
        {
            lblReportName.Text = "Top Selling Items";
            // This public label repeats the text set on lblReportName and is added as a separate
            // control.
            lbReportTitle1 = new LabelControl { Name = "lbReportTitle1", Text = "Top Selling Items", Dock = DockStyle.Top };
            Controls.Add(lbReportTitle1);
            rows = (from, to) => InventoryReportDataProvider.getInstance(was).getTopSellingItems(from, to);
        }
    }
}
