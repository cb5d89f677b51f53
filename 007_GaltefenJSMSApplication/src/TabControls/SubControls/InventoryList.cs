using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Inventory;

namespace Galtefen.JSMS.Application.TabControls.SubControls
{
    /// <summary>
    /// The complete inventory of the active products, with what sold in the period and what is to reorder (InventoryReportDataProvider.getReorderReport, all vendors).
    /// </summary>
    public class InventoryList : BaseAsyncDateRangeFilteredReportControl
    {
        private readonly JSMSGridControl gcInventory;
        private readonly GridView gvInventory;
        private IEnumerable _rows;

        public InventoryList()
        {
            lblReportName.Text = "Complete Inventory Report";
            gcInventory = new JSMSGridControl { Name = "gcInventory", Dock = DockStyle.Fill };
            gvInventory = new GridView { Name = "gvInventory" };
            gcInventory.MainView = gvInventory;
            gvInventory.OptionsBehavior.Editable = false;
            Controls.Add(gcInventory);
            gcInventory.BringToFront();
            btnExcel.Click += (s, e) => GridHelper.ExportToExcel(gvInventory);
            sbPrintReport.Click += (s, e) => gcInventory.ShowJSMSPrintPreview(lblReportName.Text);
        }

        protected override void dataRefreshStart()
        {
            gcInventory.DataSource = null;
            base.dataRefreshStart();
        }

        protected override void dataRefreshProcess()
        {
            _rows = InventoryReportDataProvider.getInstance(was).getReorderReport(_fromDate, _toDate, 0, true) as IEnumerable;
            base.dataRefreshProcess();
        }

        protected override void dataRefreshComplete()
        {
            gcInventory.DataSource = _rows;
            base.dataRefreshComplete();
        }
    }
}
