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
    /// Products whose quantity on hand is negative, per location (InventoryReportDataProvider.GetAllNegativeQty).
    /// </summary>
    public class NegativeInventoryQtys : BaseAsyncDateRangeFilteredReportControl
    {
        private readonly JSMSGridControl gcNegativeQtys;
        private readonly GridView gvNegativeQtys;
        private IEnumerable _rows;

        public NegativeInventoryQtys()
        {
            lblReportName.Text = "Negative Inventory Quantities";
            gcNegativeQtys = new JSMSGridControl { Name = "gcNegativeQtys", Dock = DockStyle.Fill };
            gvNegativeQtys = new GridView { Name = "gvNegativeQtys" };
            gcNegativeQtys.MainView = gvNegativeQtys;
            gvNegativeQtys.OptionsBehavior.Editable = false;
            Controls.Add(gcNegativeQtys);
            gcNegativeQtys.BringToFront();
            btnExcel.Click += (s, e) => GridHelper.ExportToExcel(gvNegativeQtys);
            sbPrintReport.Click += (s, e) => gcNegativeQtys.ShowJSMSPrintPreview(lblReportName.Text);
        }

        protected override void dataRefreshStart()
        {
            gcNegativeQtys.DataSource = null;
            base.dataRefreshStart();
        }

        protected override void dataRefreshProcess()
        {
            _rows = InventoryReportDataProvider.getInstance(was).GetAllNegativeQty(_fromDate, _toDate);
            base.dataRefreshProcess();
        }

        protected override void dataRefreshComplete()
        {
            gcNegativeQtys.DataSource = _rows;
            base.dataRefreshComplete();
        }
    }
}
