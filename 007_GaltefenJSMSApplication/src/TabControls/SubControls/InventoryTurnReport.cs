using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Inventory;
using Galtefen.JSMS.Business.Services.Framework.Services;

namespace Galtefen.JSMS.Application.TabControls.SubControls
{
    /// <summary>
    /// Inventory turn of each product over the period: opening and closing balances, sold, cost and retail (InventoryReportDataProvider.getInventoryTurn, all vendors).
    /// </summary>
    public class InventoryTurnReport : BaseAsyncDateRangeFilteredReportControl
    {
        private readonly JSMSGridControl gcInventoryTurn;
        private readonly GridView gvInventoryTurn;
        private IEnumerable _rows;
        private bool _canSeeCosts = true;

        public InventoryTurnReport()
        {
            lblReportName.Text = "Inventory Turn Report";
            gcInventoryTurn = new JSMSGridControl { Name = "gcInventoryTurn", Dock = DockStyle.Fill };
            gvInventoryTurn = new GridView { Name = "gvInventoryTurn" };
            gcInventoryTurn.MainView = gvInventoryTurn;
            gvInventoryTurn.OptionsBehavior.Editable = false;
            Controls.Add(gcInventoryTurn);
            gcInventoryTurn.BringToFront();
            btnExcel.Click += (s, e) => GridHelper.ExportToExcel(gvInventoryTurn);
            sbPrintReport.Click += (s, e) => gcInventoryTurn.ShowJSMSPrintPreview(lblReportName.Text);
        }

        /// <summary>Cost columns are shown only to users who may see product costs.</summary>
        public void SecurityCheck()
        {
            _canSeeCosts = was != null && was.secCheck(SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_COST_VISIBLE);
        }

        protected override void dataRefreshStart()
        {
            gcInventoryTurn.DataSource = null;
            base.dataRefreshStart();
        }

        protected override void dataRefreshProcess()
        {
            _rows = InventoryReportDataProvider.getInstance(was).getInventoryTurn(_fromDate, _toDate, 0);
            base.dataRefreshProcess();
        }

        protected override void dataRefreshComplete()
        {
            gcInventoryTurn.DataSource = _rows;
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gvInventoryTurn.Columns)
            {
                if (column.FieldName.ToLowerInvariant().Contains("cost"))
                {
                    column.Visible = _canSeeCosts;
                }
            }
            base.dataRefreshComplete();
        }
    }
}
