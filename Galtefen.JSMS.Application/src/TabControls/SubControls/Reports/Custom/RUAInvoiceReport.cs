/*
 * Loads the RUA invoice detail rows for a period in three steps. dataRefreshStart empties the
 * grid, dataRefreshProcess reads the rows for _fromDate to _toDate into _rows, and
 * dataRefreshComplete binds _rows to the grid.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports.Custom
{
    /// <summary>
    /// The RUA report's invoice lines of a period (SalesReportDataProvider.GetRUAInvoiceDetailReport),
    /// in the grid that RuaReportPanel exports and prints.
    /// </summary>
    public class RUAInvoiceReport : BaseAsyncDateRangeFilteredReportControl
    {
        public JSMSGridControl gridControl1;
        public GridView gridView1;
        /// <summary>
        /// Holds the rows between the read and the binding; null until the first read.
        /// </summary>
        private List<RUAInvoiceDetailReportModel> _rows;

        public RUAInvoiceReport()
        {
            pnlHeader.Visible = false;
            gridControl1 = new JSMSGridControl { Name = "gridControl1", Dock = DockStyle.Fill };
            gridView1 = new GridView { Name = "gridView1" };
            gridControl1.MainView = gridView1;
            gridView1.OptionsBehavior.Editable = false;
            Controls.Add(gridControl1);
            // WinForms lays out docked controls from the back of the z-order, so bringing the Fill
            // grid to the front lets it take only the space other docked controls leave.
            gridControl1.BringToFront();
        }

        protected override void dataRefreshStart()
        {
            gridControl1.DataSource = null;
            base.dataRefreshStart();
        }

        protected override void dataRefreshProcess()
        {
            _rows = new List<RUAInvoiceDetailReportModel>(SalesReportDataProvider.getInstance(was).GetRUAInvoiceDetailReport(_fromDate, _toDate));
            base.dataRefreshProcess();
        }

        protected override void dataRefreshComplete()
        {
            gridControl1.DataSource = _rows;
            base.dataRefreshComplete();
        }
    }
}
