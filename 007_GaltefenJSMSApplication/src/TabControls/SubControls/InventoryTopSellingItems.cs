using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Inventory;

namespace Galtefen.JSMS.Application.TabControls.SubControls
{
    /// <summary>
    /// The best-selling items of a period (InventoryReportDataProvider.getTopSellingItems), in a grid.
    /// </summary>
    public class InventoryTopSellingItems : BaseAsyncDateRangeFilteredReportControl
    {
        public LabelControl lbReportTitle1;
        private readonly JSMSGridControl gcTopSelling;
        private readonly GridView gvTopSelling;
        private List<InventoryTopSelling> _items;

        public InventoryTopSellingItems()
        {
            lblReportName.Text = "Top Selling Items";
            lbReportTitle1 = new LabelControl { Name = "lbReportTitle1", Text = "Top Selling Items", Dock = DockStyle.Top };
            gcTopSelling = new JSMSGridControl { Name = "gcTopSelling", Dock = DockStyle.Fill };
            gvTopSelling = new GridView { Name = "gvTopSelling" };
            gcTopSelling.MainView = gvTopSelling;
            gvTopSelling.OptionsBehavior.Editable = false;
            Controls.Add(gcTopSelling);
            Controls.Add(lbReportTitle1);
            gcTopSelling.BringToFront();
            btnExcel.Click += (s, e) => GridHelper.ExportToExcel(gvTopSelling);
            sbPrintReport.Click += (s, e) => gcTopSelling.ShowJSMSPrintPreview(lblReportName.Text);
        }

        protected override void dataRefreshStart()
        {
            gcTopSelling.DataSource = null;
            base.dataRefreshStart();
        }

        protected override void dataRefreshProcess()
        {
            _items = InventoryReportDataProvider.getInstance(was).getTopSellingItems(_fromDate, _toDate);
            base.dataRefreshProcess();
        }

        protected override void dataRefreshComplete()
        {
            gcTopSelling.DataSource = _items;
            base.dataRefreshComplete();
        }
    }
}
