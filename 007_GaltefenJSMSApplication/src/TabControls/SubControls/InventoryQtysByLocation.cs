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
    /// Quantities on hand per product and location (InventoryReportDataProvider.getAllInventoryByLocation).
    /// </summary>
    public class InventoryQtysByLocation : BaseAsyncDateRangeFilteredReportControl
    {
        private readonly JSMSGridControl gcQtysByLocation;
        private readonly GridView gvQtysByLocation;
        private IEnumerable _rows;
        private bool _canSeeCosts = true;

        public InventoryQtysByLocation()
        {
            lblReportName.Text = "Inventory by Location";
            gcQtysByLocation = new JSMSGridControl { Name = "gcQtysByLocation", Dock = DockStyle.Fill };
            gvQtysByLocation = new GridView { Name = "gvQtysByLocation" };
            gcQtysByLocation.MainView = gvQtysByLocation;
            gvQtysByLocation.OptionsBehavior.Editable = false;
            Controls.Add(gcQtysByLocation);
            gcQtysByLocation.BringToFront();
            btnExcel.Click += (s, e) => GridHelper.ExportToExcel(gvQtysByLocation);
            sbPrintReport.Click += (s, e) => gcQtysByLocation.ShowJSMSPrintPreview(lblReportName.Text);
        }

        /// <summary>Cost columns are shown only to users who may see product costs.</summary>
        public void SecurityCheck()
        {
            _canSeeCosts = was != null && was.secCheck(SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_COST_VISIBLE);
        }

        protected override void dataRefreshStart()
        {
            gcQtysByLocation.DataSource = null;
            base.dataRefreshStart();
        }

        protected override void dataRefreshProcess()
        {
            _rows = InventoryReportDataProvider.getInstance(was).getAllInventoryByLocation(_fromDate, _toDate);
            base.dataRefreshProcess();
        }

        protected override void dataRefreshComplete()
        {
            gcQtysByLocation.DataSource = _rows;
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gvQtysByLocation.Columns)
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
