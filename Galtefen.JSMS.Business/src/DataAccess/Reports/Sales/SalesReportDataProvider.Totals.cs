/*
 * Computes date-range sales, tax and payment totals for sales reports from XPO persistent objects.
 * Each method opens its own Session or UnitOfWork over the shared dataLayer. Every date bound is
 * compared by its Date part only, so both ends of the range are whole days and inclusive. Decimal
 * totals pull the matching values into memory with ToList and then sum them. Product, gift
 * certificate and tax totals count only fulfilled invoices, by fulfilledDate, while payment totals
 * count posted payments, by postedDate. Methods that return queries leave their session open,
 * because the query runs only when the caller enumerates it.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using NLog;
using Galtefen.CharmSysCloud.Dto;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Galtefen.JSMS.Business.Model.ReportViews;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public partial class SalesReportDataProvider : ReportDataProvider, ISalesReportDataProvider
    {
        /// <summary>
        /// Runs the spEmployeePerformanceReport procedure with date-only bounds and the return-type
        /// flag. When extraData is set and rows came back, each row's user is loaded by UserId in a
        /// separate UnitOfWork, one query per row. A row with no matching user gets null from
        /// FirstOrDefault. A null or empty result is returned unchanged.
        /// </summary>
        public IEnumerable<EmployeePerformanceReport> getEmployeePerformanceReport(DateTime startDate, DateTime endDate, bool extraData, bool includeReturnTypes = false)
        {
            using (Session session = new Session(dataLayer))
            {
                ICollection<EmployeePerformanceReport> datasource = session.GetObjectsFromSproc<EmployeePerformanceReport>("spEmployeePerformanceReport", new OperandValue(startDate.Date), new OperandValue(endDate.Date), new OperandValue(includeReturnTypes));

                if(extraData && datasource != null && datasource.Count > 0)
                {
                    using (UnitOfWork uow = new UnitOfWork(dataLayer))
                    {
                        foreach (EmployeePerformanceReport dat in datasource)
                        {
                            var users = from x in new XPQuery<User>(uow) where x.id == dat.UserId select x;
                            if(users != null)
                            {
                                dat.user = users.FirstOrDefault();
                            }
                            
                        }
                    }
                }
                
                return datasource;
            }
        }
        /// <summary>
        /// Returns a deferred query, and the Session is not disposed here, so it must stay usable
        /// until the caller enumerates the result. Because both sides use Date, a range from 5
        /// March to 5 March covers any time on that day.
        /// </summary>
        public IQueryable<ViewDiscountedSales> GetDiscountedSales(DateTime startDate, DateTime endDate)
        {
            Session session = new Session(dataLayer);
            return from d in session.Query<ViewDiscountedSales>()
                   where d.FulfilledDate.Date >= startDate.Date && d.FulfilledDate.Date <= endDate.Date
                   select d;
        }

        /// <summary>
        /// Sums every product line on fulfilled invoices, whatever its detail type, so return lines
        /// are included with the sign their total carries. The filter runs in the database and the
        /// Sum runs in memory. If nothing matches, the result is 0.
        /// </summary>
        public decimal GetTotalSales(DateTime startDate, DateTime endDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                return (from det in new XPQuery<InvoiceDetail>(uow)
                        where det.widgetType == InvoiceDetail.WidgetType.Product && det.Invoice.state == Invoice.InvoiceState.Fulfilled && det.Invoice.fulfilledDate.Date >= startDate.Date && det.Invoice.fulfilledDate.Date <= endDate.Date
                        select det.total).ToList().Sum(z => z);
            }
        }
        /// <summary>
        /// Same filter as GetTotalSales, but limited to the Sale and ReserveAndSale detail types,
        /// so Return lines and any other types are left out.
        /// </summary>
        public decimal GetTotalSalesWithoutReturns(DateTime startDate, DateTime endDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                return (from det in new XPQuery<InvoiceDetail>(uow)
                        where det.widgetType == InvoiceDetail.WidgetType.Product
                              && (det.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Sale || det.invoiceDetailType == InvoiceDetail.InvoiceDetailType.ReserveAndSale)
                              && det.Invoice.state == Invoice.InvoiceState.Fulfilled
                              && det.Invoice.fulfilledDate.Date >= startDate.Date
                              && det.Invoice.fulfilledDate.Date <= endDate.Date
                        select det.total).ToList().Sum(z => z);
            }
        }

        /// <summary>
        /// Same shape as GetTotalSalesWithoutReturns, but it selects gift certificate lines instead
        /// of product lines.
        /// </summary>
        public decimal GetTotalGiftCertificatesSold(DateTime startDate, DateTime endDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                return (from det in new XPQuery<InvoiceDetail>(uow)
                        where det.widgetType == InvoiceDetail.WidgetType.GiftCertificate
                              && (det.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Sale || det.invoiceDetailType == InvoiceDetail.InvoiceDetailType.ReserveAndSale)
                              && det.Invoice.state == Invoice.InvoiceState.Fulfilled
                              && det.Invoice.fulfilledDate.Date >= startDate.Date
                              && det.Invoice.fulfilledDate.Date <= endDate.Date
                        select det.total).ToList().Sum(z => z);
            }
        }

        /// <summary>
        /// The sum is negated before it is returned. For example, if the matching return lines hold
        /// totals of -70 and -50, the sum is -120 and the method returns 120.
        /// </summary>
        public decimal GetTotalReturns(DateTime startDate, DateTime endDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                return (from det in new XPQuery<InvoiceDetail>(uow)
                        where det.widgetType == InvoiceDetail.WidgetType.Product
                              && det.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Return
                              && det.Invoice.state == Invoice.InvoiceState.Fulfilled
                              && det.Invoice.fulfilledDate.Date >= startDate.Date 
                              && det.Invoice.fulfilledDate.Date <= endDate.Date
                        select det.total).ToList().Sum(z => z) * -1;
            }
        }

        /// <summary>
        /// Sums the invoice-level tax field instead of detail lines, so each fulfilled invoice in
        /// the range counts once.
        /// </summary>
        public decimal GetTotalTaxCollected(DateTime startDate, DateTime endDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                return (from invoice in new XPQuery<Invoice>(uow)
                        where invoice.fulfilledDate.Date >= startDate.Date
                              && invoice.fulfilledDate.Date <= endDate.Date 
                              && invoice.state == Invoice.InvoiceState.Fulfilled
                        select invoice.tax).ToList().Sum(z => z);
            }

        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the Diners exclusion applies only to the
        /// creditCard and debitCard branches, and cash and check payments always qualify. The card
        /// type is cast to int because it is compared against a value from a different enum.
        /// </summary>
        public decimal GetTotalPaymentsCashCheckCreditExceptDiners(DateTime startDate, DateTime endDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                return (from det in new XPQuery<InvoicePayment>(uow)
                        where det.posted 
                        && (det.method == InvoicePayment.InvoicePaymentMethodType.cash || det.method == InvoicePayment.InvoicePaymentMethodType.check || det.method == InvoicePayment.InvoicePaymentMethodType.creditCard && (int)det.creditCardType != (int)Helpers.Framework.CreditCardHelper.CreditCardType.dinersClub || det.method == InvoicePayment.InvoicePaymentMethodType.debitCard && (int)det.creditCardType != (int)Helpers.Framework.CreditCardHelper.CreditCardType.dinersClub) 
                        && det.postedDate.Date >= startDate.Date && det.postedDate.Date <= endDate.Date
                        select det.amount).ToList().Sum(z => z);
            }
        }

        /// <summary>
        /// Selects credit and debit payments whose card type is Diners Club, the exact cases the
        /// previous method leaves out. Posted payments by any method other than cash, check, credit
        /// or debit appear in neither total.
        /// </summary>
        public decimal GetTotalPaymentsDiners(DateTime startDate, DateTime endDate)
        {
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {
                return (from det in new XPQuery<InvoicePayment>(uow)
                        where det.posted 
                        && (((det.method == InvoicePayment.InvoicePaymentMethodType.creditCard || det.method == InvoicePayment.InvoicePaymentMethodType.debitCard) && (int)det.creditCardType == (int)Helpers.Framework.CreditCardHelper.CreditCardType.dinersClub))
                        && det.postedDate.Date >= startDate.Date && det.postedDate.Date <= endDate.Date
                        select det.amount).ToList().Sum(z => z);
            }
        }

        /// <summary>
        /// Like GetDiscountedSales, this returns a deferred query over a Session that is never
        /// disposed here. It filters only on the posted flag and the posted date, not on the
        /// payment method.
        /// </summary>
        public IEnumerable<InvoicePayment> GetPostedPayments(DateTime startDate, DateTime endDate)
        {
            return from det in new XPQuery<InvoicePayment>(new Session(dataLayer))
                    where det.posted && det.postedDate.Date >= startDate.Date && det.postedDate.Date <= endDate.Date
                    select det;
        }

        /// <summary>
        /// Selects product lines on fulfilled invoices, the same condition GetTotalSales writes
        /// inline. The query is built against the caller's session and runs in it.
        /// </summary>
        private IQueryable<InvoiceDetail> DetailsReportableAsSales(Session session) {
            return from det in new XPQuery<InvoiceDetail>(session)
                   where det.widgetType == InvoiceDetail.WidgetType.Product && det.Invoice.state == Invoice.InvoiceState.Fulfilled
                   select det;
        }

        /// <summary>
        /// Adds the inclusive fulfilledDate range on top of DetailsReportableAsSales. The result is
        /// still a deferred query, so it can be filtered further before it runs in the given
        /// session.
        /// </summary>
        private IQueryable<InvoiceDetail> DetailsReportableAsSalesInDateRange(Session session, DateTime startDate, DateTime endDate)
        {
            return from det in DetailsReportableAsSales(session)
                   where det.Invoice.fulfilledDate.Date >= startDate.Date && det.Invoice.fulfilledDate.Date <= endDate.Date
                   select det;
        }

    }
}
