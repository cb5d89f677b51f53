/*
 * Builds a small set of sales in the shared business test database, runs the Syretec daily sales
 * controller over one day and reads the report model from the returned view's binding source. Each
 * sales test uses a day of its own and asks for that whole day, from midnight to one tick before
 * the next midnight. A third test checks the date period calculator's Monday-to-Sunday week.
 */
using System;
using System.Linq;
using Charm.Tests.Business;
using Galtefen.JSMS.Business.Helpers.DatePeriod;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Reports.Custom.ColombiaSyretec.DailySales;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Xunit;

namespace Charm.Tests.Reports
{
    /// <summary>
    /// The daily sales report that the Reports tab's Syretec panel shows for its period, built by
    /// SyretecDailySalesReportController as the panel asks for it: each vendor's line of the
    /// period's fulfilled sales, the invoice count and the money taken by method.
    /// </summary>
    [Collection("Business")]
    public class SyretecDailySalesReportTests
    {
        private readonly BusinessFixture _fixture;

        public SyretecDailySalesReportTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// The session is read from the shared fixture on each use.
        /// </summary>
        private AppSession Session => _fixture.AppState.systemSession;

        [Fact]
        public void TheDaysReportHasEachVendorsSalesAndTheCashTaken()
        {
            // The sales are timed late in the morning, while the report asks for the whole day.
            var day = new DateTime(2011, 3, 15, 11, 0, 0);
            using (var uow = Session.BeginUnitOfWork())
            {
                var vendor = new ProductVendor(uow) { name = "Syretec Vendor" };
                var location = new ProductLocation(uow) { description = "Syretec Floor" };
                var ring = new Product(uow) { styleNumber = "SYR-1", title = "Ring", price = 120m, cost = 40m, vendor = vendor, Taxable = false };
                // A fulfilled sale of 2 rings × 120 = 240, paid in cash and posted the same day.
                var sale = new Invoice(uow) { invoiceType = Invoice.InvoiceType.Sale, state = Invoice.InvoiceState.Fulfilled, invoiceNumber = "SYR-100", fulfilledDate = day };
                new InvoiceDetail(uow) { Invoice = sale, product = ring, location = location, widgetType = InvoiceDetail.WidgetType.Product, qty = 2, listPrice = 120m, price = 120m, total = 240m };
                new InvoicePayment(uow) { Invoice = sale, method = InvoicePayment.InvoicePaymentMethodType.cash, amount = 240m, posted = true, postedDate = day };
                // an open sale of the same day is no sale yet
                var open = new Invoice(uow) { invoiceType = Invoice.InvoiceType.Sale, state = Invoice.InvoiceState.Open, invoiceNumber = "SYR-OPEN", fulfilledDate = day };
                new InvoiceDetail(uow) { Invoice = open, product = ring, location = location, widgetType = InvoiceDetail.WidgetType.Product, qty = 1, listPrice = 120m, price = 120m, total = 120m };
                uow.CommitChanges();
            }

            // The period runs from day.Date to one tick before the next midnight, which is
            // 00:00:00 to 23:59:59.9999999 of the sale's day.
            var view = new SyretecDailySalesReportController().GenerateAndioReport(day.Date, day.Date.AddDays(1).AddTicks(-1));

            // The report model is reached through the view's bindingSource1.
            var model = (SyretecDailySalesReportModel)view.bindingSource1.DataSource;
            // Only the fulfilled sale counts: the vendor line is 240 rather than 240 + 120, one
            // invoice is counted, and the 240 in cash is listed under payment type code "01".
            var line = model.Details.Single(d => d.Line == "Syretec Vendor");
            Assert.Equal(240m, line.GrossSales);
            Assert.Equal(240m, line.NetSales);
            Assert.Equal(240m, line.TotalSales);
            Assert.Equal(1, model.TotalInvoices);
            Assert.Equal(240m, model.Payments.Single(p => p.PaymentTypeCode == "01").Amount);
        }

        [Fact]
        public void SalesOfProductsWithoutAVendorGoOnTheBrandexLine()
        {
            var day = new DateTime(2011, 4, 20, 11, 0, 0);
            using (var uow = Session.BeginUnitOfWork())
            {
                var location = new ProductLocation(uow) { description = "Syretec Back" };
                var chain = new Product(uow) { styleNumber = "SYR-2", title = "Chain", price = 80m, cost = 20m, Taxable = false };
                var sale = new Invoice(uow) { invoiceType = Invoice.InvoiceType.Sale, state = Invoice.InvoiceState.Fulfilled, invoiceNumber = "SYR-200", fulfilledDate = day };
                new InvoiceDetail(uow) { Invoice = sale, product = chain, location = location, widgetType = InvoiceDetail.WidgetType.Product, qty = 1, listPrice = 80m, price = 80m, total = 80m };
                new InvoicePayment(uow) { Invoice = sale, method = InvoicePayment.InvoicePaymentMethodType.cash, amount = 80m, posted = true, postedDate = day };
                uow.CommitChanges();
            }

            var view = new SyretecDailySalesReportController().GenerateAndioReport(day.Date, day.Date.AddDays(1).AddTicks(-1));

            var model = (SyretecDailySalesReportModel)view.bindingSource1.DataSource;
            // A product with no vendor is reported on the "BRANDEX" line.
            Assert.Equal(80m, model.Details.Single(d => d.Line == "BRANDEX").TotalSales);
        }

        [Fact]
        public void AMondayToSundayWeekPickedOnASundayEndsOnThatSunday()
        {
            // The picked day is a Sunday at 11:00.
            var sunday = new DateTime(2011, 3, 20, 11, 0, 0);
            var week = new DatePeriodCalculator(sunday) { period = DatePeriodCalculator.Period.weekMonSun };

            // The Monday-to-Sunday week starts on the Monday six days before the picked day and
            // ends on the picked Sunday itself, not the following one.
            Assert.Equal(new DateTime(2011, 3, 14), week.startdate);
            Assert.Equal(sunday.Date, week.endDate.Date);
        }
    }
}
