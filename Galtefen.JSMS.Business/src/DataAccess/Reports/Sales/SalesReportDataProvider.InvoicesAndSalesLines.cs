/*
 * Runs XPO LINQ queries over fulfilled invoices and their detail lines for the sales reports,
 * filtering each by fulfilled date and by line widget type. Every method reads through dataLayer
 * on its own and none shares state, so they can be called in any order. The first two open a
 * UnitOfWork and finish their query inside it, returning a list or a count. The rest build a
 * Session and return a deferred IQueryable that runs only when the caller enumerates it.
 */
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
        /// Returns fulfilled product lines whose unit price, not line total, is 5000 or more,
        /// flattened with invoice, style and customer fields. Unlike the other date filters here,
        /// both bounds compare the full DateTime including time of day. A toDate at midnight
        /// therefore leaves out lines fulfilled later that same day.
        /// </summary>
        public List<ReportGreaterThan5K> getInvoiceForMonth(DateTime _fromDate, DateTime _toDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var list = from det in new XPQuery<InvoiceDetail>(uow)
                           where det.Invoice.fulfilledDate >= _fromDate
                           && det.Invoice.fulfilledDate <= _toDate
                           && det.price >= 5000
                           && det.Invoice.state == Invoice.InvoiceState.Fulfilled
                           && det.widgetType == InvoiceDetail.WidgetType.Product //invoice type product category
                           select new ReportGreaterThan5K()
                           {
                               invoiceNumber = det.Invoice.invoiceNumber,
                               styleNumber = det.product.styleNumber,
                               price = det.price,
                               qty = det.qty,
                               total = det.total,
                               lastName = det.Invoice.customer.lastName,
                               invoiceId = det.Invoice.id

                           };
                // ToList runs the query before the using block disposes the UnitOfWork. Returning
                // the deferred query instead would leave it bound to a disposed unit of work.
                return list.ToList();

            }
        } //getInvoiceForMonth

        /// <summary>
        /// Counts fulfilled invoices, not lines, whose fulfilled day falls in the inclusive range
        /// from fromDate's day to toDate's day. Both sides drop the time, so with fromDate at 3 pm
        /// and toDate at 9 am of one day, every invoice fulfilled at any hour of that day is
        /// counted.
        /// </summary>
        public int GetTotalInvoices(DateTime fromDate, DateTime toDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                var query = from invoice in new XPQuery<Invoice>(uow)
                            where invoice.state == Invoice.InvoiceState.Fulfilled
                               && invoice.fulfilledDate.Date >= fromDate.Date 
                               && invoice.fulfilledDate.Date <= toDate.Date
                            select invoice;

                // Count executes immediately, while the UnitOfWork is still open.
                return query.Count();
            }
        } //GetTotalInvoices

        /// <summary>
        /// Lists every fulfilled product line of one product, with no date limit. The Session made
        /// here is not disposed, so the returned query stays usable and runs again each time the
        /// caller enumerates it.
        /// </summary>
        public IQueryable<ProductSalesHistoryModel> getSalesForProduct(int productId)
        {

            return (from det in new DevExpress.Xpo.Session(dataLayer).Query<InvoiceDetail>()
                                  where det.Invoice.state == Invoice.InvoiceState.Fulfilled
                                  && det.widgetType == InvoiceDetail.WidgetType.Product
                                  && det.product.id == productId
                                  select new ProductSalesHistoryModel() 
                                  { 
                                     // An invoice with no customer gets CustomerId 0 and an empty
                                     // CustomerName, and one with no soldBy user gets SoldBy
                                     // "split", so these fields have values even when those
                                     // references are null.
                                     InvoiceDetailId=det.id, 
                                     Price = det.price,
                                     Qty = det.qty,
                                     Total = det.total,
                                     SalesDate = det.Invoice.fulfilledDate,
                                     InvoiceId = det.Invoice.id,
                                     InvoiceNumber = det.Invoice.invoiceNumber,
                                     CustomerId = det.Invoice.customer != null ? det.Invoice.customer.id : 0,
                                     CustomerName = det.Invoice.customer != null ? det.Invoice.customer.fullName : "",
                                     SoldBy = det.Invoice.soldBy != null ? det.Invoice.soldBy.UserName : "split"
                                  });
        }  //getSalesForProduct

        /// <summary>
        /// Uses the same projection as the overload above, narrowed to invoices fulfilled on a day
        /// from startDate's day to endDate's day. Both bounds are inclusive and compared without
        /// time of day.
        /// </summary>
        public IQueryable<ProductSalesHistoryModel> getSalesForProduct(DateTime startDate, DateTime endDate, int productId)
        {
           
                return (from det in new XPQuery<InvoiceDetail>(new DevExpress.Xpo.Session(dataLayer))
                              where det.Invoice.state == Invoice.InvoiceState.Fulfilled
                              && det.widgetType == InvoiceDetail.WidgetType.Product
                              && det.Invoice.fulfilledDate.Date >= startDate.Date
                              && det.Invoice.fulfilledDate.Date <= endDate.Date
                              && det.product.id == productId

                              select new ProductSalesHistoryModel()
                              {
                                  InvoiceDetailId = det.id,
                                  Price = det.price,
                                  Qty = det.qty,
                                  Total = det.total,
                                  SalesDate = det.Invoice.fulfilledDate,
                                  InvoiceId = det.Invoice.id,
                                  InvoiceNumber = det.Invoice.invoiceNumber,
                                  CustomerId = det.Invoice.customer != null ? det.Invoice.customer.id : 0,
                                  CustomerName = det.Invoice.customer != null ? det.Invoice.customer.fullName : "",
                                  SoldBy = det.Invoice.soldBy != null ? det.Invoice.soldBy.UserName : "split"
                              });
          
        } //getSalesForProduct

        /// <summary>
        /// Returns fulfilled gift certificate lines in the day range as raw InvoiceDetail entities,
        /// so callers can filter or project further before the query runs.
        /// </summary>
        public IQueryable<InvoiceDetail> getGiftCardSalesDetails(DateTime startDate, DateTime endDate)
        {
            return new XPQuery<InvoiceDetail>(new DevExpress.Xpo.Session(dataLayer))
                            .Where(det => det.Invoice.state == Invoice.InvoiceState.Fulfilled
                               && det.Invoice.state == Invoice.InvoiceState.Fulfilled
                               && det.widgetType == InvoiceDetail.WidgetType.GiftCertificate                           
                               && det.Invoice.fulfilledDate.Date >= startDate.Date
                               && det.Invoice.fulfilledDate.Date <= endDate.Date);
        } //getGiftCardSalesDetails

        /// <summary>
        /// Applies the same fulfilled-state and inclusive day-range filter as the gift card query,
        /// but selects product lines.
        /// </summary>
        public IQueryable<InvoiceDetail> getSalesDetails(DateTime startDate, DateTime endDate)
        {
            return new XPQuery<InvoiceDetail>(new DevExpress.Xpo.Session(dataLayer))
                            .Where(det => det.Invoice.state == Invoice.InvoiceState.Fulfilled           
                               && det.widgetType == InvoiceDetail.WidgetType.Product
                               && det.Invoice.fulfilledDate.Date >= startDate.Date
                               && det.Invoice.fulfilledDate.Date <= endDate.Date);
        } //getSalesDetails
        

        /// <summary>
        /// Applies the same fulfilled-state and inclusive day-range filter, selecting
        /// CustomLineItem lines instead of products or gift certificates.
        /// </summary>
        public IQueryable<InvoiceDetail> getManualLines(DateTime startDate, DateTime endDate)
        {
            return new XPQuery<InvoiceDetail>(new DevExpress.Xpo.Session(dataLayer))
                            .Where(det => det.Invoice.state == Invoice.InvoiceState.Fulfilled
                               && det.widgetType == InvoiceDetail.WidgetType.CustomLineItem
                               && det.Invoice.fulfilledDate.Date >= startDate.Date
                               && det.Invoice.fulfilledDate.Date <= endDate.Date);
        } //getManualLines



    } //SalesReportDataProvider class

} //namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
