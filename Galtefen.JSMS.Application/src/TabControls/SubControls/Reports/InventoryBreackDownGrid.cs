/*
 * Shows an inventory breakdown for a chosen date range in a grid, with print preview and Excel
 * export. Refreshing takes three overridden steps: the start step unbinds the grid, the process
 * step fetches rows into a field, and the complete step binds that field back to the grid.
 */
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Galtefen.JSMS.Application.Helpers;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    public partial class InventoryBreackDownGrid : BaseAsyncDateRangeFilteredReportControl
    {
        /// <summary>
        /// Carries the fetched rows from dataRefreshProcess to dataRefreshComplete, where they are
        /// bound to the grid.
        /// </summary>
        private object dataSource;

        public InventoryBreackDownGrid()
        {
            InitializeComponent();
        }

        protected override void dataRefreshStart()
        {
            // Unbinding first means the previous rows are not shown while the new ones are
            // fetched.
            gridControl1.DataSource = null;

            base.dataRefreshStart();
        }

        protected override void dataRefreshComplete()
        {
            gridControl1.DataSource = dataSource;

            base.dataRefreshComplete();
        }

        protected override void dataRefreshProcess()
        {
            this.dataSource = Business.DataAccess.Reports.Inventory.InventoryReportDataProvider.getInstance(this.was).getInventoryBreackDown(this._fromDate, this._toDate);

            base.dataRefreshProcess();
        }

        protected override void onAppSessionSet()
        {
            base.onAppSessionSet();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The language setting is matched by substring, and "en" is tested first. If it
            // contains neither "en" nor "es", no preview opens.
            if (Convert.ToString(was.settings.system["system.language"]).Contains("en"))
            {
                gridControl1.ShowJSMSPrintPreview("Inventory Breackdown Report",
                                                  was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName),
                                                  true);

            }
            else if (Convert.ToString(was.settings.system["system.language"]).Contains("es"))
            {
                gridControl1.ShowJSMSPrintPreview("Informe de Estado de Inventario",
                                                 was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName),
                                                 true);

            }
        }
        private void btnToExcel_Click(object sender, EventArgs e)
        {
            GridHelper.ExportToExcel(gridView1);
        }
    }
}
