/*
 * Shows the inventory breakdown grid in the panel's group box. Its only logic is refresh(), which
 * runs the base refresh and then passes that grid to refreshControl.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;

namespace Galtefen.JSMS.Application.TabControls.Reports.Inventory
{
    /// <summary>
    /// The inventory broken down for the period (InventoryBreackDownGrid).
    /// </summary>
    public partial class InventoryBreackDownReportPanel : DateRangeFilteredReportPanel
    {
        public InventoryBreackDownReportPanel()
        {
            InitializeComponent();
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(inventoryBreackDownGrid1);
        }
    }
}
