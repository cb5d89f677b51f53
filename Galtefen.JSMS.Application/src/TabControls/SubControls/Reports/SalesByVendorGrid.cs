/*
 * Shows vendor sales totals for a date range in a grid, with per-row drill-down, printing and
 * Excel export. The refresh overrides share _dataSource: dataRefreshProcess fetches the list for
 * _fromDate and _toDate, and dataRefreshComplete binds it and sets which columns show. Profit
 * columns are hidden both when a refresh starts and when it completes, unless the user holds the
 * show-profit right.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Galtefen.Charm.Objects;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Helper;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Constants = Galtefen.JSMS.Business.Constants;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
	public partial class SalesByVendorGrid : BaseAsyncDateRangeFilteredReportControl {
		/// <summary>
		/// Null until the first fetch.
		/// </summary>
		List<ReportVendorSalesTotal> _dataSource;

		public bool ShowProfits { get; set; }

		public SalesByVendorGrid(){
			InitializeComponent();
			GridStyler.styleGridForReportView(gcDetails);
		}

		protected override void dataRefreshStart() {
			// Clears the grid so old rows aren't shown during the refresh.
			gcDetails.DataSource = null;
			CheckSecurity();
			base.dataRefreshStart();
		}
		public void CheckSecurity() {
			// Looks columns up by field name and only ever hides them, so a granted right leaves
			// the designer's visibility as it is.
			if(!was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES_SUMMARY_SHOWPROFIT)) {
				this.gridView1.Columns["totalProfit"].Visible = false;
				this.gridView1.Columns["percentProfit"].Visible = false;
				this.gridView1.Columns["profitPerLinearInch"].Visible = false;
			}
		}
		protected override void dataRefreshComplete(){
			gcDetails.DataSource = _dataSource;
			//If there is linear inch, show the linear inch columns
			if (_dataSource.Any(s => s.linearInch != 0)){
				collinearInch.Visible = true;
				colsalesPerLinearInch.Visible = true;
				colprofitPerLinearInch.Visible = true;
				collinearInch.VisibleIndex = 5;
				colsalesPerLinearInch.VisibleIndex = 6;
				colprofitPerLinearInch.VisibleIndex = 7;
			}
			else{
				collinearInch.Visible = false;
				colprofitPerLinearInch.Visible = false;
				colsalesPerLinearInch.Visible = false;
			}
			// Runs after the linear-inch step because that step can make profitPerLinearInch
			// visible again.
			CheckSecurity();

			base.dataRefreshComplete();
		}

		protected override void dataRefreshProcess() {
			_dataSource = SalesReportDataProvider.getInstance(was).getSalesByVendorSummary(_fromDate, _toDate, true);
			base.dataRefreshProcess();
		}

		private void gridView1_DoubleClick(object sender, EventArgs e) {
			ReportVendorSalesTotal rvst = gridView1.GetRow(gridView1.FocusedRowHandle) as ReportVendorSalesTotal;
			if (rvst != null) {
				// The detail view reuses this report's date range.
				SalesByVendorDetailGrid svdg = new SalesByVendorDetailGrid(rvst.vendorId, _fromDate, _toDate);
				SubControlPopupContainer.showSubControl(was, svdg);
			}
		}

		private void sbPrintReport_Click(object sender, EventArgs e) {
			gcDetails.ShowJSMSPrintPreview(Galtefen.JSMS.Application.Properties.Resources.SalesByVendorGrid_sbPrintReport_Click_Sales_by_Vendor_Report, was.settings.system.getSettingAsString(Constants.SettingKeys.skSystemStoreName), true);
		}

		private void btnExcel_Click(object sender, EventArgs e) {
			Helpers.GridHelper.ExportToExcel(gridView1);
		}
	}
}
