/*
 * Shows the inventory held at the external location picked in a lookup, for the chosen period.
 * initialize() fills the lookup with all external locations. Each refresh first copies the
 * lookup's value into _externalLocationId, which the grid's rows delegate passes to the provider,
 * and changing the lookup starts a refresh.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Inventory;

namespace Galtefen.JSMS.Application.TabControls.Reports.Inventory
{
    /// <summary>
    /// The inventory held at the chosen external location (InventoryReportDataProvider.getExternalInventory).
    /// </summary>
    public partial class InventoryExternalReportPanel : DateRangeFilteredReportPanel
    {
        public InventoryExternalReportPanel()
        {
            InitializeComponent();
            gridExternalInventory.rows = (from, to) => InventoryReportDataProvider.getInstance(was).getExternalInventory(from, to, _externalLocationId);
        }

        public override void refresh()
        {
            // An empty lookup gives id 0. This must run before the grid reloads, because the rows
            // delegate reads the field.
            _externalLocationId = Convert.ToInt32(lkExternalLocation.EditValue ?? 0);
            base.refresh();
            refreshControl(gridExternalInventory);
        }

        /// <summary>
        /// Written only by refresh() and read only by the rows delegate.
        /// </summary>
        private int _externalLocationId;

        public override void initialize()
        {
            lkExternalLocation.Properties.DataSource = InventoryReportDataProvider.getInstance(was).getAllExternalLocations();
            // With "id" as the value member, EditValue holds the location id that refresh()
            // converts.
            lkExternalLocation.Properties.ValueMember = "id";
            lkExternalLocation.Properties.DisplayMember = "storeName";
            base.initialize();
        }

        private void filter_Changed(object sender, EventArgs e)
        {
            // Skips reloading while no session has been handed in, since the provider call needs
            // was.
            if (was != null)
            {
                refresh();
            }
        }
    }
}
