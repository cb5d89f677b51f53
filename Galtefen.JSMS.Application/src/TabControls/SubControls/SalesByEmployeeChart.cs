/*
 * Shows each employee's sales totals for the control's date range in a read-only grid, following
 * the base class's three refresh steps. The start step clears the grid. The process step fetches
 * the totals into a field, and only the completion step binds them. The Excel button exports the
 * grid view, and the print button previews it under the report label's text.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Application.TabControls.SubControls
{
    /// <summary>
    /// Each employee's sales of a period (SalesReportDataProvider.getSalesByEmployee), in a grid.
    /// </summary>
    public class SalesByEmployeeChart : BaseAsyncDateRangeFilteredReportControl
    {
        private readonly JSMSGridControl gcSalesByEmployee;
        private readonly GridView gvSalesByEmployee;
        private List<ReportEmployeeTotal> _totals;

        public SalesByEmployeeChart()
        {
            lblReportName.Text = "Sales by Employee";
            gcSalesByEmployee = new JSMSGridControl { Name = "gcSalesByEmployee", Dock = DockStyle.Fill };
            gvSalesByEmployee = new GridView { Name = "gvSalesByEmployee" };
            gcSalesByEmployee.MainView = gvSalesByEmployee;
            gvSalesByEmployee.OptionsBehavior.Editable = false;
            Controls.Add(gcSalesByEmployee);
            gcSalesByEmployee.BringToFront();
            btnExcel.Click += (s, e) => GridHelper.ExportToExcel(gvSalesByEmployee);
            sbPrintReport.Click += (s, e) => gcSalesByEmployee.ShowJSMSPrintPreview(lblReportName.Text);
        }

        protected override void dataRefreshStart()
        {
            // Clearing the source first keeps the previous period's rows from showing while the
            // new totals load.
            gcSalesByEmployee.DataSource = null;
            base.dataRefreshStart();
        }

        protected override void dataRefreshProcess()
        {
            // The totals cover _fromDate to _toDate as the base class set them, and are read
            // through the session in was. They are only stored here; binding waits for
            // dataRefreshComplete.
            _totals = SalesReportDataProvider.getInstance(was).getSalesByEmployee(_fromDate, _toDate, false);
            base.dataRefreshProcess();
        }

        protected override void dataRefreshComplete()
        {
            gcSalesByEmployee.DataSource = _totals;
            base.dataRefreshComplete();
        }
    }
}
