/*
 * Shows one employee's sales lines for a date range in a grid, with print preview, Excel export
 * and opening an invoice from a row. LoadGrid is the entry point. It stores the session, fetches
 * rows for the stored user id and the inherited date fields, and binds them between the base
 * class's refresh-start and refresh-complete calls. A double-click on a row looks up the invoice
 * by its number and opens it through the invoice screen controller.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Helper;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Application.Store.InvoiceScreens;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Data;
using System;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    public partial class EmployeeSalesDetailGrid : BaseAsyncDateRangeFilteredReportControl
    {
        #region Member Variables

        /// <summary>
        /// Holds the list bound by the most recent LoadGrid call; each load replaces it.
        /// </summary>
        private object _dataSource;

        /// <summary>
        /// The employee whose sales LoadGrid fetches; it stays 0 when the parameterless constructor
        /// is used.
        /// </summary>
        private int _userId;


        private EmployeeSalesDetailGrid _repository;
        #endregion
        #region Constructors

        public EmployeeSalesDetailGrid()
        {

            InitializeComponent();

            GridStyler.styleGridForReportView(gcDetails);



            title = Properties.Resources.EmployeeSalesDetailGrid_EmployeeSalesDetailGrid_Employee_Sales_Detail;
        }

        /// <summary>
        /// Hands copyFrom to the base constructor, then records the user id that LoadGrid later
        /// passes to the data provider.
        /// </summary>
        public EmployeeSalesDetailGrid(BaseAsyncDateRangeFilteredReportControl copyFrom, int userId) : base(copyFrom)
        {
            InitializeComponent();

            _userId = userId;


            GridStyler.styleGridForReportView(gcDetails);



            title = Properties.Resources.EmployeeSalesDetailGrid_EmployeeSalesDetailGrid_Employee_Sales_Detail;
        }


        #endregion

        /// <summary>
        /// These overrides are empty, so the base refresh steps run only where LoadGrid calls them
        /// explicitly through base.
        /// </summary>
        protected override void dataRefreshStart()
        {

        }

        protected override void dataRefreshComplete()
        {
        }

        protected override void dataRefreshProcess()
        {
        }

        #region Event Handlers

        private void sbPrintReport_Click(object sender, EventArgs e)
        {
            // A separate JSMSGridControl is created only to reach its preview helper, which
            // previews gcDetails with this report's title and the store name from system settings.
            var gridHelper = new Galtefen.JSMS.Application.Controls.JSMSGridControl();
            gridHelper.PreviewPrintableComponentCustom(
                   this.gcDetails,
                   gcDetails.LookAndFeel,
                   this.title,
                   was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName), true, false);
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            var helper = new GridHelper();

            // The exported workbook carries the store name from system settings and the current
            // report title.
            helper.StoreName = was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName);
            helper.Title = title;
            helper.ExportToExcelXlsx((DevExpress.XtraGrid.Views.Grid.GridView)this.gcDetails.MainView);
        }

        #endregion

        /// <summary>
        /// The fetch is a plain blocking call with no await. DataSource is cleared first so the old
        /// rows are detached before the base start step. The later direct assignment replaces the
        /// designer's binding source as the grid's data source.
        /// </summary>
        public void LoadGrid(AppSession was)
        {
            this.was = was;
            gcDetails.DataSource = null;

            base.dataRefreshStart();

            _dataSource = SalesReportDataProvider.getInstance(was).getEmployeeSalesDetail(_userId, _fromDate, _toDate);

            gcDetails.DataSource = _dataSource;
            base.dataRefreshComplete();


        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            RefData refData = new RefData(this._was.Session);

            // Null when no data row is focused or the focused row is not a
            // ReportEmployeeSaleDetail; in that case nothing opens.
            ReportEmployeeSaleDetail rowObj = getFocusedEmployeeInvoice();

            if (rowObj != null)
            {
                // The lookup by invoice number supplies the id that the controller needs to open
                // an existing invoice.
                InvoiceScreenController.LoadExisting(refData.getInvoiceByInvoiceNumber(rowObj.InvoiceNumber).id);

            }

        }

        private ReportEmployeeSaleDetail getFocusedEmployeeInvoice()
        {
            return gridView1.GetRow(gridView1.FocusedRowHandle) as ReportEmployeeSaleDetail;
        }
    }
}
