/*
 * Lists one vendor's sales lines for a date range through a LINQ instant-feedback source, with
 * print preview and Excel export. The source's GetQueryable handler asks the repository for a
 * query over the vendor id and the FromDate and ToDate properties. OnRefreshData makes the source
 * request that query again. The vendor id, the dates and the repository therefore have to be in
 * place before the source first asks for data.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Helper;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using Galtefen.JSMS.Business.DataAccess.Repositories.Reporting.Sales;
using System;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    public partial class SalesByVendorDetailGrid : BaseDateRangeFilteredReportControl
    {
        #region Member Variables

        private int _vendorId;

        private VendorSalesReportingDataRepository _repository;
        #endregion

        #region Constructors

        public SalesByVendorDetailGrid()
        {

            InitializeComponent();
            InitializeLocal();
        }

        /// <summary>
        /// The vendor id and dates are stored before InitializeComponent, so they are already set
        /// when the designer wires up the feedback source.
        /// </summary>
        public SalesByVendorDetailGrid(int vendorId, DateTime fromDate, DateTime toDate)
        {

            _vendorId = vendorId;
            this.FromDate = fromDate;
            this.ToDate = toDate;

            InitializeComponent();
            InitializeLocal();

        }
        private void InitializeLocal()
        {
            GridStyler.styleGridForReportView(gcDetails);

            title = Properties.Resources.SalesByVendorDetailGrid_InitializeLocal_Sales_By_Vendor_Detail;

            // GetQueryable depends on this repository, so it is resolved as part of construction.
            _repository = ServiceLocator.Resolve<VendorSalesReportingDataRepository>();
        }

        #endregion

        /// <summary>
        /// Refreshing the source makes it raise GetQueryable again, so the current vendor id and
        /// dates are queried anew.
        /// </summary>
        public override void OnRefreshData()
        {
            linqInstantFeedbackSource1.Refresh();
        }

        #region Event Handlers
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            ReportVendorSalesTotal rowObj = gridView1.GetRow(gridView1.FocusedRowHandle) as ReportVendorSalesTotal;
        }

        private void sbPrintReport_Click(object sender, EventArgs e)
        {
            this.gcDetails.ShowJSMSPrintPreview("Reporte Detalle de Ventas por Empleado",
                was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName), true);
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports the grid view through the static helper, without the store name and title
            // used for printing.
            GridHelper.ExportToExcel(gridView1);
        }


        #endregion

        private void linqInstantFeedbackSource1_GetQueryable(object sender, DevExpress.Data.Linq.GetQueryableEventArgs e)
        {
            // The source runs the returned query itself and keys rows on their Id property, as set
            // in the designer.
            e.QueryableSource = _repository.GetSalesForVendorDetail(_vendorId, base.FromDate, base.ToDate);
        }
    }
}
