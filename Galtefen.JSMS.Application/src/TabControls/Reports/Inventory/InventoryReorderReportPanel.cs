using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;

namespace Galtefen.JSMS.Application.TabControls.Reports.Inventory
{
    /// <summary>
    /// What to reorder by vendor, with what sold in the period (InventoryOrderReportGrid).
    /// </summary>
    public partial class InventoryReorderReportPanel : DateRangeFilteredReportPanel
    {
        public InventoryReorderReportPanel()
        {
            InitializeComponent();
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(inventoryOrderReportGrid1);
        }
    }
}
