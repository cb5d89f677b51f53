/*
 * Runs the server's discovery service, the sales and inventory report providers and the store
 * receipt on the business fixture's system session. Most tests make their data through SellInCash.
 * It seeds the ten percent tax table, the invoice location default and the CASH tender when they
 * are missing, adds a taxable product, sells it through an InvoiceManager and pays the whole
 * balance in cash. The tests of the "Business" collection share the fixture's database, so the
 * report tests either subtract totals taken before selling or pick out their own rows by title.
 * The discovery test starts the host, waits for it, asks it over loopback and stops it in a
 * finally block.
 */
using System;
using System.Linq;
using System.Net;
using Charm.Tests.Business;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.DataAccess.Reports.Inventory;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Reports.ReportDesigner;
using Galtefen.JSMS.Business.Reports.ReportDesigner.Models;
using Galtefen.JSMS.Business.Server.ServiceDiscovery;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Store;
using Galtefen.JSMS.Services.Reports;
using Xunit;

namespace Charm.Tests.ServerServices
{
    /// <summary>
    /// The server's services, reports and data access (017's Server, Reports and DataAccess) on the business layer as its
    /// programs start it: the core tests' fixture (a new SQLite file, the system session).
    /// </summary>
    [Collection("Business")]
    public class ServerServicesTests
    {
        /// <summary>
        /// xUnit supplies this as the "Business" collection fixture; its AppState holds the session
        /// every test here works through.
        /// </summary>
        private readonly BusinessFixture _fixture;

        public ServerServicesTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        private AppSession Session => _fixture.AppState.systemSession;

        /// <summary>A product sold once in cash, as the retail screen and payments wizard do; the payment posts the invoice.</summary>
        private Invoice SellInCash(string title, decimal price, int qty, decimal? cost = null)
        {
            // The tax setting and the default tax table made below both give ten percent, the rate
            // the expected totals assume: 2 × 100 + 1 × 20 = 220 of sales carries 22 of tax.
            var settings = new SettingsCoordinator(Session);
            settings.system.setSetting("system.tax.percent", "0.10");
            int productId;
            using (var uow = Session.BeginUnitOfWork())
            {
                // Each seed row is created only when none exists, because the database outlives a
                // single call; a second CASH tender would also make the Single lookup of the
                // payment's tender throw.
                if (!uow.Query<Galtefen.JSMS.Business.Model.Store.TaxTable>().Any(t => t.defaultRate))
                    new Galtefen.JSMS.Business.Model.Store.TaxTable(uow) { Description = "Sales tax", rate = 0.10m, defaultRate = true, Active = true };
                if (!uow.Query<ProductLocationDefault>().Any(d => d.type == DefaultLocationType.Invoice))
                    new ProductLocationDefault(uow) { location = new ProductLocation(uow) { description = "Floor" }, type = DefaultLocationType.Invoice };
                if (!uow.Query<TenderType>().Any(t => t.Code == "CASH"))
                    new TenderType(uow) { Code = "CASH", Title = "Cash", SystemPaymentType = Galtefen.Charm.Objects.Invoices.InvoicePayment.InvoicePaymentMethodType.cash, Active = true };
                // The style number is the title in upper case, which the tests use to find the
                // product again (ANKLET) and to assert on (RING); without a given cost the product
                // costs half its price.
                var p = new Product(uow) { styleNumber = title.ToUpper(), title = title, price = price, cost = cost ?? price / 2, Taxable = true };
                // The product is committed before the invoice manager loads it by its id.
                uow.CommitChanges();
                productId = p.id;
            }
            var im = new InvoiceManager(Session);
            im.createNew();
            // The same product is added once per unit, so a quantity of 3 makes three AddSale
            // calls.
            for (int i = 0; i < qty; i++)
                im.invoice.AddSale(im.getProdById(productId));
            // Totals are updated before the payment because the payment's amount is the invoice
            // balance: for 2 × 40 with ten percent tax that is 88.
            im.updateTotals();
            var ipm = im.getNewPaymentManager();
            ipm.invoicePayment.method = InvoicePayment.InvoicePaymentMethodType.cash;
            ipm.invoicePayment.TenderType = ipm.invoicePayment.Session.Query<TenderType>().Single(t => t.Code == "CASH");
            ipm.invoicePayment.type = InvoicePayment.InvoicePaymentType.payment;
            ipm.invoicePayment.amount = im.invoice.balance;
            // A payment that is not processed fails the calling test here, before any report is
            // read.
            Assert.True(ipm.processCashPayment());
            return im.invoice;
        }

        [Fact]
        public void ServiceDiscoveryAnswersAFindServersRequestWithTheStoresKeyAndName()
        {
            // The store key and name are set before the host starts, and the reply is checked for
            // exactly these values.
            var settings = ServiceLocator.Resolve<ISettingsCoordinator>();
            settings.system.setSetting(SettingKeys.skCharmAPIKey, "api-key-15");
            settings.system.setSetting(SettingKeys.skSystemStoreName, "Harbor Store");

            var host = ServiceLocator.Resolve<ServiceDiscoveryHostService>();
            host.Start();
            try
            {
                // the host binds its port on its own thread; a request sent before that is lost
                System.Threading.Thread.Sleep(1000);
                // as `charmc findservers` asks, sent to this machine rather than broadcast
                var client = ServiceLocator.Resolve<ServiceDiscoveryClientService>();
                client.DiscoveryAddress = IPAddress.Loopback;
                // Exactly one server may answer; a second reply on this machine fails the test.
                var server = Assert.Single(client.GetServers(1));
                Assert.Equal("api-key-15", server.ApiKey);
                Assert.Equal("Harbor Store", server.StoreName);
                Assert.False(string.IsNullOrEmpty(server.IpAddress));
            }
            finally
            {
                // Stopping in finally keeps the host from running on into later tests when an
                // assertion fails.
                host.Stop();
            }
        }

        [Fact]
        public void TheSalesReportTotalsTheSalesAndCashPaymentsOfTheDay()
        {
            var report = SalesReportDataProvider.getInstance(Session);
            var today = DateTime.Today;
            // Totals are taken before selling because earlier tests in the collection may already
            // have sold today; only the difference is asserted.
            var salesBefore = report.GetTotalSales(today, today);
            var taxBefore = report.GetTotalTaxCollected(today, today);
            var paymentsBefore = report.GetTotalPaymentsCashCheckCreditExceptDiners(today, today);

            SellInCash("Watch", 100m, 2);
            SellInCash("Strap", 20m, 1);

            // Watch 2 × 100 plus Strap 1 × 20 gives 220 of sales, ten percent of that is 22 of
            // tax, and the cash paid is 220 + 22 = 242.
            Assert.Equal(220m, report.GetTotalSales(today, today) - salesBefore);
            Assert.Equal(22m, report.GetTotalTaxCollected(today, today) - taxBefore);
            Assert.Equal(242m, report.GetTotalPaymentsCashCheckCreditExceptDiners(today, today) - paymentsBefore);
            // A range that ends two days back holds no sale made by these tests, so its total is
            // checked as an absolute zero.
            Assert.Equal(0m, report.GetTotalSales(today.AddDays(-3), today.AddDays(-2)));
        }

        [Fact]
        public void TheInventoryReportRanksTheItemsSoldByQuantity()
        {
            SellInCash("Ring", 50m, 3);
            SellInCash("Chain", 80m, 1);

            var report = InventoryReportDataProvider.getInstance(Session);
            // Both rows come from today's list; Ring sold 3 and Chain 1, so Ring must come first.
            var top = report.getTopSellingItems(DateTime.Today, DateTime.Today);
            var ring = top.Single(t => t.title == "Ring");
            var chain = top.Single(t => t.title == "Chain");
            Assert.Equal(3, ring.qtySold);
            Assert.Equal("RING", ring.styleNumber);
            Assert.Equal(1, chain.qtySold);
            Assert.True(top.IndexOf(ring) < top.IndexOf(chain));
        }

        [Fact]
        public void TheVendorSummaryGivesTheProfitPerShelfInch()
        {
            // Two anklets at 100 that cost 30 each give (100 − 30) × 2 = 140 of profit; over the
            // vendor's 10 linear inches that is 14 per inch.
            SellInCash("Anklet", 100m, 2, 30m);
            using (var uow = Session.BeginUnitOfWork())
            {
                // The vendor is set on the product after it was sold, and the summary still groups
                // that sale under it.
                uow.Query<Product>().Single(p => p.styleNumber == "ANKLET").vendor = new ProductVendor(uow) { name = "Anklet maker", linearInch = 10m };
                uow.CommitChanges();
            }

            var anklets = SalesReportDataProvider.getInstance(Session).getSalesByVendorSummary(DateTime.Today, DateTime.Today, true).Single(v => v.vendorName == "Anklet maker");
            Assert.Equal(14m, anklets.profitPerLinearInch);
        }

        [Fact]
        public void TheCountListOfALocationDatesAProductNeverCountedAtTheFallbackDay()
        {
            int locationId;
            using (var uow = Session.BeginUnitOfWork())
            {
                var location = new ProductLocation(uow) { description = "Count room" };
                var product = new Product(uow) { styleNumber = "BROOCH", title = "Brooch", price = 30m, cost = 15m };
                uow.CommitChanges();
                // The stock row is made in a second commit, after its product and location. Its id
                // joins the product's and the location's ids with a dash, and it holds 2 on hand.
                new CurrentProductInventory(uow) { id = product.id + "-" + location.id, product = product, productLocation = location, qtyOnHand = 2 };
                uow.CommitChanges();
                locationId = location.id;
            }

            var row = Assert.Single(InventoryReportDataProvider.getInstance(Session).getAssignedForCountByLocation(locationId));
            // The product has no count at this location, so the report gives the fixed fallback
            // date instead of none.
            Assert.Equal(new DateTime(2011, 1, 1), row.lastCountDate);
        }

        [Fact]
        public void TheStoreReceiptOfASaleIsFilledWithItsNumberLinesAndTotals()
        {
            using (var uow = Session.BeginUnitOfWork())
            {
                // A store receipt template with an empty layout is added only when none exists, so
                // the report manager has one to fill.
                if (!uow.Query<ReceiptReportTemplate>().Any(r => r.receiptType == ReceiptReportType.StoreReceipt))
                {
                    var layout = new ReportTemplate(uow) { name = "Store receipt", report = new byte[0] };
                    new ReceiptReportTemplate(uow) { rpt = layout, receiptType = ReceiptReportType.StoreReceipt };
                    uow.CommitChanges();
                }
            }
            var sale = SellInCash("Bracelet", 40m, 2);

            using (var uow = Session.BeginUnitOfWork())
            {
                // The invoice is loaded again by id in a fresh unit of work before the report is
                // built from it.
                var invoice = uow.GetObjectByKey<Invoice>(sale.id);
                var report = new ReportManager(Session).GetStoreReceipt(invoice);

                // The report's data source holds exactly one receipt for the sale: its two
                // bracelets at 40 plus ten percent tax make the 88 total.
                var receipt = Assert.Single((RDCollection<RDStoreReceipt>)report.DataSource);
                Assert.Equal(invoice.invoiceNumber, receipt.InvoiceNumber);
                Assert.Equal(88m, receipt.Total);
                Assert.Equal(2, receipt.InvoiceDetails.Sum(d => d.qty));
            }
        }
    }
}
