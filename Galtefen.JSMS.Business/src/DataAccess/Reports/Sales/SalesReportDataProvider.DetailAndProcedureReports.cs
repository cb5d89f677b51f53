/*
 * Builds sales report rows from XPO-mapped invoice data, either with LINQ queries over a
 * UnitOfWork or by calling stored procedures through a Session. Each method opens its own unit of
 * work or session on the shared dataLayer and disposes it before returning, so no state carries
 * over between calls. Date ranges are cut to whole days, which makes both startDate and endDate
 * inclusive whatever their time of day.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public partial class SalesReportDataProvider : ReportDataProvider, ISalesReportDataProvider
    {
        /// <summary>
        /// Returns commissioned sale and return lines for one user on fulfilled invoices inside the
        /// inclusive day range, with each line's share of profit.
        /// </summary>
        public List<ReportEmployeeSaleDetail> getEmployeeSalesDetail(int userId, DateTime startDate, DateTime endDate)
        {

            using (UnitOfWork uow = new UnitOfWork(this.dataLayer))
            {
                // The query starts from commission records, not invoice details, so a line split
                // between several users yields one record per user. The commissionUser filter then
                // keeps only this user's share. Sale, Return and ReserveAndSale lines are
                // included, and every other detail type is dropped.
                var detailWCommission = from det in uow.Query<InvoiceDetailCommission>()
                                        where (det.invoiceDetail.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Sale
                                              || det.invoiceDetail.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Return
                                              || det.invoiceDetail.invoiceDetailType == InvoiceDetail.InvoiceDetailType.ReserveAndSale)
                                        && det.invoiceDetail.Invoice.state == Invoice.InvoiceState.Fulfilled
                                        && det.invoiceDetail.Invoice.fulfilledDate.Date >= startDate.Date
                                        && det.invoiceDetail.Invoice.fulfilledDate.Date <= endDate.Date
                                        && det.commissionUser.id == userId
                                        group det by new
                                        {
                                            // Every display field is part of the group key. Two
                                            // commission rows with identical values therefore
                                            // collapse into one result: their profit is summed,
                                            // while commissionTotal comes from the key and appears
                                            // once.
                                            userId = det.commissionUser.id,
                                            commissionPercentage = det.percentage,
                                            dateSold = det.invoiceDetail.Invoice.fulfilledDate.Date,
                                            InvoiceNumber = det.invoiceDetail.Invoice.invoiceNumber,
                                            price = det.invoiceDetail.price,
                                            total = det.invoiceDetail.total,
                                            qty = det.invoiceDetail.qty,
                                            styleNumber = det.invoiceDetail.product.styleNumber,
                                            title = det.invoiceDetail.product.title,

                                            commissionTotal = (det.percentage * det.invoiceDetail.total),//commission percentage * total = commissionTotal
                                            vendorName = det.invoiceDetail.product.vendor.name
                                        } into grpd
                                        select new ReportEmployeeSaleDetail()
                                        {
                                            // For example, a line with total 100, cost 30, qty 2
                                            // and percentage 0.1 gives profit (100 - 30*2) * 0.1 =
                                            // 4 and commissionTotal 0.1 * 100 = 10. The percentage
                                            // multiplies both values as stored and is not divided
                                            // by 100.
                                            userId = grpd.Key.userId,
                                            commissionPercentage = grpd.Key.commissionPercentage,
                                            dateSold = grpd.Key.dateSold,
                                            InvoiceNumber = grpd.Key.InvoiceNumber,
                                            price = grpd.Key.price,
                                            total = grpd.Key.total,
                                            qty = grpd.Key.qty,
                                            styleNumber = grpd.Key.styleNumber,
                                            title = grpd.Key.title,
                                            commissionTotal = grpd.Key.commissionTotal,
                                            vendorName = grpd.Key.vendorName,
                                            profit = grpd.Sum(g => ((g.invoiceDetail.total /*total*/ - (g.invoiceDetail.cost/*cost minus */ * g.invoiceDetail.qty/*(unit cost * qty)))*/))  * g.percentage /*commission percentage*/))
                                        };

                // ToList runs the query here, inside the using block, so the rows are built before
                // the unit of work is disposed.
                return detailWCommission.ToList();
            }
        }

        /// <summary>
        /// Lists product and custom line items sold on fulfilled invoices inside the inclusive day
        /// range for one vendor. A vendorId of 0 also takes in every custom line item.
        /// </summary>
        public List<ReportVendorSalesDetailItem> getSalesForVendor(int vendorId, DateTime startDate, DateTime endDate)
        {
            // Declared outside the using block so the list filled inside it can still be returned
            // after the unit of work is disposed.
            List<ReportVendorSalesDetailItem> mettingItems = null;
            using (UnitOfWork uow = new UnitOfWork(this.dataLayer))
            {
                // With vendorId 0, the vendor test matches products whose vendor id is 0 and also
                // all custom line items. Any other id matches only lines whose product's vendor
                // has that id.
                var query = from det in uow.Query<InvoiceDetail>()
                            where (det.widgetType == InvoiceDetail.WidgetType.Product || det.widgetType == InvoiceDetail.WidgetType.CustomLineItem)
                            && det.Invoice.state == Invoice.InvoiceState.Fulfilled
                            && det.Invoice.fulfilledDate.Date >= startDate.Date
                            && det.Invoice.fulfilledDate.Date <= endDate.Date
                            && (det.product.vendor.id == vendorId || (vendorId == 0 && det.widgetType == InvoiceDetail.WidgetType.CustomLineItem))
                            select new ReportVendorSalesDetailItem()
                            {
                                // A line whose product has no vendor reports vendorId 0 and an
                                // empty vendorName. An invoice with no soldBy user reports
                                // "split/none".
                                vendorId = det.product.vendor != null ? det.product.vendor.id : 0,
                                vendorName = det.product.vendor != null ? det.product.vendor.name : "",
                                cost = det.cost,
                                price = det.price,
                                qty = det.qty,
                                total = det.total,
                                dateSold = det.Invoice.fulfilledDate,
                                productId = det.product.id,
                                productDescript = det.description,
                                productStyleNum = det.product.styleNumber,
                                soldBy = det.Invoice.soldBy != null ? det.Invoice.soldBy.UserName : "split/none"
                            };
                // Materializing here copies the rows out while the unit of work is still open.
                mettingItems = query.ToList();
            }

            return mettingItems;
        }

        public IEnumerable<TaxCollectedReportModel> getTaxCollectedReport(DateTime startDate, DateTime endDate)
        {
            using (Session session = new Session(dataLayer))
            {
                // Operands are positional, so their order must match the procedure's parameters.
                // Both dates are passed with the time stripped, and ToList copies the results
                // before the session closes.
                return session.GetObjectsFromSproc<TaxCollectedReportModel>(
                                 "spTaxCollectedReport",
                                 new OperandValue(startDate.Date),
                                 new OperandValue(endDate.Date)
                                 ).ToList();
            }
        }

        public IEnumerable<TaxCollectedByPaymentReportModel> getTaxCollectedByPaymentReport(DateTime startDate, DateTime endDate)
        {

            using (Session session = new Session(dataLayer))
            {
                // Uses the same positional start and end dates as the tax collected call. The rows
                // are copied into a list before the session is disposed.
                return session.GetObjectsFromSproc<TaxCollectedByPaymentReportModel>(
                                 "spTaxCollectedByPaymentReport",
                                 new OperandValue(startDate.Date),
                                 new OperandValue(endDate.Date)
                                 ).ToList();
            }
        }
        public IEnumerable<StorePerformanceReportDaily> getStorePerformanceReportDaily(DateTime startDate, DateTime endDate)
        {
            using (Session session = new Session(dataLayer))
            {
                // Sends the whole-day start and end dates in that order. Results are copied into a
                // list while the session is open.
                return session.GetObjectsFromSproc<StorePerformanceReportDaily>(
                                "spStorePerformanceReportDaily",
                                new OperandValue(startDate.Date),
                                new OperandValue(endDate.Date)
                                ).ToList();
            }
        }

        public IEnumerable<SalesByClassificationReport> GetSalesByClassificationReport(DateTime startDate, DateTime endDate, int classificationId)
        {
            using (Session session = new Session(dataLayer))
            {
                // classificationId goes third, after the two truncated dates, to match the
                // procedure's parameter order.
                return session.GetObjectsFromSproc<SalesByClassificationReport>(
                                "spSalesByClassification",
                                new OperandValue(startDate.Date),
                                new OperandValue(endDate.Date),
                                new OperandValue(classificationId)
                                ).ToList();
            }
        }

        public IEnumerable<FiscalYearWeeklyComparison> GetFiscalYearWeeklyComparisons(int previousYear, int year)
        {
            using (Session session = new Session(dataLayer))
            {
                // The years are passed as plain integers, previousYear before year, so no date
                // truncation applies here.
                return session.GetObjectsFromSproc<FiscalYearWeeklyComparison>(
                                 "spFiscalYearWeeklyComparison",
                                 new OperandValue(previousYear),
                                 new OperandValue(year)
                                 );
            }
        }
    }
}
