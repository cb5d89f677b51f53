using System;
using System.Linq;
using Charm.Tests.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store;
using Xunit;

namespace Charm.Tests.StoreServices
{
    /// <summary>
    /// The store services (017's Services/Store and the rest of issue 12's folders) on the
    /// business layer as its programs start it: the core tests' fixture (a new SQLite file, the
    /// system session).
    /// </summary>
    [Collection("Business")]
    public class StoreServicesTests
    {
        private readonly BusinessFixture _fixture;

        public StoreServicesTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        private AppSession Session => _fixture.AppState.systemSession;

        private int NewProduct(string title, decimal price)
        {
            using (var uow = Session.BeginUnitOfWork())
            {
                var p = new Product(uow) { styleNumber = title.ToUpper(), title = title, price = price, cost = price / 2, Taxable = true };
                uow.CommitChanges();
                return p.id;
            }
        }

        /// <summary>The sales floor, the default location of invoice lines (made once).</summary>
        private int SalesFloor()
        {
            using (var uow = Session.BeginUnitOfWork())
            {
                var existing = uow.Query<ProductLocationDefault>().FirstOrDefault(d => d.type == DefaultLocationType.Invoice);
                if (existing != null) return existing.location.id;
                var floor = new ProductLocation(uow) { description = "Floor" };
                new ProductLocationDefault(uow) { location = floor, type = DefaultLocationType.Invoice };
                uow.CommitChanges();
                return floor.id;
            }
        }

        private int NewCustomer(string name)
        {
            using (var uow = Session.BeginUnitOfWork())
            {
                var c = new Customer(uow) { firstName = name, lastName = "Test" };
                uow.CommitChanges();
                return c.id;
            }
        }

        [Fact]
        public void ARetailSaleOfTwoProductsToACustomerIsPaidInCashAndCommitted()
        {
            var shirt = NewProduct("Shirt", 20m);
            var belt = NewProduct("Belt", 15m);
            var customer = NewCustomer("Ana");
            var floor = SalesFloor();

            var im = new InvoiceManager(Session);
            im.createNew();
            im.invoice.AddSale(im.getProdById(shirt));
            im.invoice.AddSale(im.getProdById(belt));
            im.assignCustomerToInvoice(customer);
            im.updateTotals();

            Assert.Equal(35m, im.invoice.subTotal);
            Assert.Equal(im.invoice.subTotal + im.invoice.tax, im.invoice.total);

            var ipm = im.getNewPaymentManager();
            ipm.invoicePayment.method = InvoicePayment.InvoicePaymentMethodType.cash;
            ipm.invoicePayment.amount = im.invoice.balance;
            Assert.True(ipm.processCashPayment());
            im.paymentSaved(ipm);

            using (var uow = Session.BeginUnitOfWork())
            {
                var saved = uow.Query<Invoice>().Single(i => i.id == im.invoice.id);
                Assert.Equal(Invoice.InvoiceState.Fulfilled, saved.state);
                Assert.False(string.IsNullOrEmpty(saved.invoiceNumber));
                Assert.Equal(0m, saved.balance);
                Assert.Equal(customer, saved.customer.id);
                var log = uow.Query<ProductInventoryLog>().Where(l => l.invoice.id == saved.id).ToList();
                Assert.Equal(2, log.Count);
                Assert.All(log, l => { Assert.Equal(floor, l.productLocation.id); Assert.Equal(-1, l.qtyOnHand); });
            }
        }
    }
}
