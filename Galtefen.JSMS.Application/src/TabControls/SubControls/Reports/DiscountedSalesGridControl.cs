/*
 * Shows discounted sales between the chosen from and to dates in a read-only grid, with Excel
 * export and print preview. A refresh runs in three steps: the grid is unbound, the rows are
 * fetched into a field, and then that field is bound to the grid. Footer totals are filled in by a
 * custom summary handler. It works on that same stored list, so the footer always reflects the
 * last fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using Galtefen.JSMS.Business.Model.ReportViews;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    public partial class DiscountedSalesGridControl : BaseAsyncDateRangeFilteredReportControl
    {
        /// <summary>
        /// Holds the fetched rows between the fetch step and the bind step. It stays null until the
        /// first fetch, and the summary handler reads it as well.
        /// </summary>
        private object _dataSource;

        /// <summary>
        /// Each of these totals is shared by the three summary steps. Start clears them, Calculate
        /// fills them, and Finalize reads them back.
        /// </summary>
        public int _summaryPromoTitle;

        public int _summarySoldBy;

        public int _summaryPromoCode;

        public int _summaryTitle;

        public int _summaryStyleNumber;

        public int _summaryInvoiceNum;

        /// <summary>
        /// Each invoice is counted only once here, not once per discounted line.
        /// </summary>
        public decimal _summarySubTotal;

        public DiscountedSalesGridControl()
        {
            InitializeComponent();
        }

        protected override void dataRefreshStart()
        {
            base.dataRefreshStart();
            // Unbinds the grid so it does not show the old rows while new ones are loading.
            gridControl1.DataSource = null;
        }

        protected override void dataRefreshProcess()
        {
            SalesReportDataProvider salesReportDataProvider = SalesReportDataProvider.getInstance(was);
            // ToList runs the query now, so the bind step gets a finished list.
            _dataSource = salesReportDataProvider.GetDiscountedSales(_fromDate, _toDate).ToList();
            base.dataRefreshProcess();
        }

        protected override void dataRefreshComplete()
        {
            base.dataRefreshComplete();
            // Binding the grid starts a new round of footer summaries.
            gridControl1.DataSource = _dataSource;
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {

            _ = gridView1;
            GridHelper.ExportToExcel(gridView1);
        }

        private void sbPrintReport_Click(object sender, EventArgs e)
        {
            // An "en" match wins over "es". A language value that contains neither gets no print
            // preview at all.
            if (Convert.ToString(was.settings.system["system.language"]).Contains("en"))
            {
                gridControl1.ShowJSMSPrintPreview("Discount Sales Report", was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName), true);
            }
            else if (Convert.ToString(was.settings.system["system.language"]).Contains("es"))
            {
                gridControl1.ShowJSMSPrintPreview("Informe de ventas con descuento", was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName), true);
            }
        }

        /// <summary>
        /// The grid calls this once for each tagged footer item. The tag chooses which total is
        /// computed and returned.
        /// </summary>
        private void gridView1_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            var summaryTag = (e.Item as DevExpress.XtraGrid.GridSummaryItem).Tag as string;

            // All totals are reset here so none keeps its old value if the Calculate step is
            // skipped.
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                _summaryPromoTitle = 0;
                _summarySoldBy = 0;
                _summaryPromoCode = 0;
                _summaryTitle = 0;
                _summaryStyleNumber = 0;
                _summaryInvoiceNum = 0;
                _summarySubTotal = 0;
            }

            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                // With no data fetched yet, Calculate does nothing, so each total stays at the 0
                // set by Start.
                if (_dataSource != null)
                {
                    // Every total is worked out from the whole stored list, not from the row
                    // values the grid passes in. This means each Calculate call repeats the same
                    // result.
                    var dataSource = (List<ViewDiscountedSales>)_dataSource;
                    switch (summaryTag)
                    {
                        case "footerPromoTitle":
                            // Distinct treats null as a value of its own. For example, "A", "A",
                            // null and "B" count as 3.
                            _summaryPromoTitle = dataSource.Select(x => x.PromoTitle).Distinct().Count();
                            break;
                        case "footerSoldBy":
                            _summarySoldBy = dataSource.Select(x => x.SoldBy).Distinct().Count();
                            break;
                        case "footerPromoCode":
                            _summaryPromoCode = dataSource.Select(x => x.PromoCode).Distinct().Count();
                            break;
                        case "footerTitle":
                            _summaryTitle = dataSource.Select(x => x.Title).Distinct().Count();
                            break;
                        case "footerStyleNumber":
                            _summaryStyleNumber = dataSource.Select(x => x.StyleNumber).Distinct().Count();
                            break;
                        case "footerInvoiceNum":
                            _summaryInvoiceNum = dataSource.Select(x => x.InvoiceNumber).Distinct().Count();
                            break;
                        case "footerSubTotal":
                            // GroupBy keeps the first row of each invoice, so its subtotal is
                            // added once. For example, invoice 1 has two rows with subtotal 100
                            // and invoice 2 has one row with 50, giving 150 rather than 250.
                            var invoices = dataSource.GroupBy(y => y.InvoiceId).Select(x => x.First());
                            _summarySubTotal = invoices.Sum(g => g.InvoiceSubTotal);
                            break;
                    }

                }
            }

            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                // A tag that is not listed leaves the footer value unset.
                switch (summaryTag)
                {
                    case "footerPromoTitle":
                        e.TotalValue = _summaryPromoTitle;
                        break;
                    case "footerSoldBy":
                        e.TotalValue = _summarySoldBy;
                        break;
                    case "footerPromoCode":
                        e.TotalValue = _summaryPromoCode;
                        break;
                    case "footerTitle":
                        e.TotalValue = _summaryTitle;
                        break;
                    case "footerStyleNumber":
                        e.TotalValue = _summaryStyleNumber;
                        break;
                    case "footerInvoiceNum":
                        e.TotalValue = _summaryInvoiceNum;
                        break;
                    case "footerSubTotal":
                        e.TotalValue = _summarySubTotal;
                        break;
                }
            }
        }
    }
}
