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
    /// The store services (017's Services/Store and the services it calls) on the
    /// business layer as its programs start it: the core tests' fixture (a new SQLite file, the
    /// system session).
    /// </summary>
    [Collection("Business")]
    public class StoreServicesTests
    {
        /// <summary>
        /// Injected by xUnit through the constructor; its AppState supplies the session that every
        /// unit of work here is opened from.
        /// </summary>
        private readonly BusinessFixture _fixture;

        public StoreServicesTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Every helper and test works as the system session, so no user login step is involved
        /// anywhere.
        /// </summary>
        private AppSession Session => _fixture.AppState.systemSession;

        /// <summary>
        /// Commits the product in its own unit of work and hands back only its id. Callers re-fetch
        /// it by key in their own unit of work rather than keep an object tied to a disposed one.
        /// The style number is the upper-cased title, which the receipt test compares, and the cost
        /// is half the price, e.g. 20 gives 10.
        /// </summary>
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
                // When an invoice-type default already exists, its location is returned. Repeated
                // calls from NewSale and from the tests therefore yield the same floor id.
                var existing = uow.Query<ProductLocationDefault>().FirstOrDefault(d => d.type == DefaultLocationType.Invoice);
                if (existing != null) return existing.location.id;
                var floor = new ProductLocation(uow) { description = "Floor" };
                new ProductLocationDefault(uow) { location = floor, type = DefaultLocationType.Invoice };
                uow.CommitChanges();
                return floor.id;
            }
        }

        /// <summary>
        /// The last name is fixed, so the first name is what tells customers apart; the receipt
        /// test looks for it in the customer's full name.
        /// </summary>
        private int NewCustomer(string name)
        {
            using (var uow = Session.BeginUnitOfWork())
            {
                var c = new Customer(uow) { firstName = name, lastName = "Test" };
                uow.CommitChanges();
                return c.id;
            }
        }

        /// <summary>The store's default tax table (10%, made once): the tax calculator's rates.</summary>
        private void DefaultTax()
        {
            // the line detail manager's (TaxManager) single rate, a fraction as the tax table's
            var settings = new Galtefen.JSMS.Business.Services.Framework.Services.Settings.SettingsCoordinator(Session);
            // Written on every call, before the table check, so the percent setting is restored
            // even when the default table already exists. With 0.10 a 35.00 subtotal gets 3.50
            // tax.
            settings.system.setSetting("system.tax.percent", "0.10");
            using (var uow = Session.BeginUnitOfWork())
            {
                // An existing default table is left as it is, whatever its rate.
                if (uow.Query<Galtefen.JSMS.Business.Model.Store.TaxTable>().Any(t => t.defaultRate)) return;
                new Galtefen.JSMS.Business.Model.Store.TaxTable(uow) { Description = "Sales tax", rate = 0.10m, defaultRate = true, Active = true };
                uow.CommitChanges();
            }
        }

        /// <summary>The store's cash tender type (made once), which a saved cash payment takes.</summary>
        private void CashTender()
        {
            using (var uow = Session.BeginUnitOfWork())
            {
                // The check is by system payment type, not by code, so any active or inactive cash
                // tender already present stops a second one being made.
                if (uow.Query<TenderType>().Any(t => t.SystemPaymentType == Galtefen.Charm.Objects.Invoices.InvoicePayment.InvoicePaymentMethodType.cash)) return;
                new TenderType(uow) { Title = "Cash", Code = "CASH", SystemPaymentType = Galtefen.Charm.Objects.Invoices.InvoicePayment.InvoicePaymentMethodType.cash, Active = true };
                uow.CommitChanges();
            }
        }

        /// <summary>The store's return bin (made once), where returned lines go.</summary>
        private void ReturnBin()
        {
            using (var uow = Session.BeginUnitOfWork())
            {
                // Any location flagged as a return bin counts, whichever test created it.
                if (uow.Query<ProductLocation>().Any(l => l.returnBin)) return;
                new ProductLocation(uow) { description = "Returns", returnBin = true };
                uow.CommitChanges();
            }
        }

        /// <summary>A new sale of one of each product, as the retail screen builds it.</summary>
        private InvoiceManager NewSale(int? customer, params int[] products)
        {
            // The tax, cash tender and sales floor are ensured first, so the invoice manager
            // created below finds them when lines are added and paid.
            DefaultTax();
            CashTender();
            SalesFloor();
            var im = new InvoiceManager(Session);
            // Starts an empty invoice on the manager; lines, customer and totals are then applied
            // to it in this order.
            im.createNew();
            foreach (var p in products)
                im.invoice.AddSale(im.getProdById(p));
            // A null customer leaves the sale anonymous, which several tests use.
            if (customer.HasValue)
                im.assignCustomerToInvoice(customer.Value);
            // Computes subtotal, tax, total and balance from the lines; tests that change lines or
            // promotions afterwards call it again.
            im.updateTotals();
            return im;
        }

        /// <summary>Pays the balance in cash, as the payments wizard does; the payment posts the invoice.</summary>
        private static void PayCash(InvoiceManager im)
        {
            // Sets up the payment the way the payments wizard does before its cash step.
            var ipm = im.getNewPaymentManager();
            ipm.invoicePayment.method = InvoicePayment.InvoicePaymentMethodType.cash;
            // A negative balance, as on a return, is paid back as a credit of that negative
            // amount; a positive one is an ordinary payment.
            ipm.invoicePayment.type = im.invoice.balance < 0 ? InvoicePayment.InvoicePaymentType.credit : InvoicePayment.InvoicePaymentType.payment;
            ipm.invoicePayment.amount = im.invoice.balance;
            // The cash step must report success, so a failed payment fails the calling test here
            // rather than at a later assertion.
            Assert.True(ipm.processCashPayment());
        }

        [Fact]
        public void ARetailSaleOfTwoProductsToACustomerIsTaxedPaidInCashAndCommitted()
        {
            var shirt = NewProduct("Shirt", 20m);
            var belt = NewProduct("Belt", 15m);
            var customer = NewCustomer("Ana");
            // Called directly only to learn the floor id; the call inside NewSale then returns the
            // same location.
            var floor = SalesFloor();

            var im = NewSale(customer, shirt, belt);
            // 20 + 15 = 35; at the 10% rate tax is 3.50 and the total 38.50.
            Assert.Equal(35m, im.invoice.subTotal);
            Assert.Equal(3.50m, im.invoice.tax);
            Assert.Equal(38.50m, im.invoice.total);

            PayCash(im);

            using (var uow = Session.BeginUnitOfWork())
            {
                // A new unit of work reads what the payment committed, not the manager's in-memory
                // invoice.
                var saved = uow.Query<Invoice>().Single(i => i.id == im.invoice.id);
                Assert.Equal(Invoice.InvoiceState.Fulfilled, saved.state);
                // A paid invoice must have been given a number.
                Assert.False(string.IsNullOrEmpty(saved.invoiceNumber));
                Assert.Equal(0m, saved.balance);
                Assert.Equal(38.50m, saved.total);
                Assert.Equal(customer, saved.customer.id);
                // Logs are filtered by this invoice because the shared database also holds the
                // logs of other tests.
                var log = uow.Query<ProductInventoryLog>().Where(l => l.invoice.id == saved.id).ToList();
                Assert.Equal(2, log.Count);
                // One log row per product, each taking one unit off hand at the invoice default
                // location.
                Assert.All(log, l => { Assert.Equal(floor, l.productLocation.id); Assert.Equal(-1, l.qtyOnHand); });
            }
        }

        [Fact]
        public void OneLineOfAPaidSaleIsReturnedIntoTheReturnBinAndRefunded()
        {
            var cap = NewProduct("Cap", 10m);
            var scarf = NewProduct("Scarf", 30m);
            var customer = NewCustomer("Luis");
            var sale = NewSale(customer, cap, scarf);
            PayCash(sale);
            int returnBin;
            using (var uow = Session.BeginUnitOfWork())
            {
                // Finds or makes the bin inline, rather than through ReturnBin, because the test
                // needs its id.
                var bin = uow.Query<ProductLocation>().FirstOrDefault(l => l.returnBin) ?? new ProductLocation(uow) { description = "Returns", returnBin = true };
                uow.CommitChanges();
                returnBin = bin.id;
            }

            var im = new InvoiceManager(Session);
            im.createNew();
            var rm = im.getNewReturnManager();
            // Loading the paid sale offers its two lines for return, each with a quantity still to
            // be chosen.
            Assert.True(rm.setPreviousInvoice(sale.invoice.id));
            Assert.Equal(2, rm.itemsToReturn.Count);
            // Only the scarf is given a quantity; the cap's line is left at its default, so the
            // return gets a single line.
            rm.itemsToReturn.Single(i => i.product.id == scarf).qtyReturning = 1;
            Assert.True(rm.AddItemsBeingReturned().ItemsAdded);

            var line = im.invoice.details.Single();
            Assert.Equal(InvoiceDetail.InvoiceDetailType.Return, line.invoiceDetailType);
            Assert.Equal(-1, line.qty);
            Assert.Equal(returnBin, line.location.id);
            // -30 for the scarf plus -3 tax at 10% gives -33.
            Assert.Equal(-33m, im.invoice.total);

            // The negative balance makes PayCash post a cash credit, which settles the return.
            PayCash(im);
            using (var uow = Session.BeginUnitOfWork())
            {
                var saved = uow.Query<Invoice>().Single(i => i.id == im.invoice.id);
                Assert.Equal(Invoice.InvoiceState.Fulfilled, saved.state);
                Assert.Equal(customer, saved.customer.id);
                var log = uow.Query<ProductInventoryLog>().Where(l => l.invoice.id == saved.id).ToList();
                // the scarf alone goes back on hand, into the return bin
                Assert.All(log, l => { Assert.Equal(scarf, l.product.id); Assert.Equal(returnBin, l.productLocation.id); });
                // The single returned scarf adds one unit on hand in the bin.
                Assert.Equal(1, log.Sum(l => l.qtyOnHand));
            }
        }

        [Fact]
        public void ASecondUnitOfASoldLineIsReturnedOntoItsExistingReturnLine()
        {
            var sale = NewSale(null, NewProduct("Vest", 25m));
            // Raising the only line to two units before totals gives 25 × 2 = 50 plus 5 tax.
            sale.invoice.details.Single().qty = 2;
            sale.updateTotals();
            PayCash(sale);
            // The bin must exist before the return lines are added, since they are placed there.
            ReturnBin();

            var im = new InvoiceManager(Session);
            im.createNew();
            var rm = im.getNewReturnManager();
            Assert.True(rm.setPreviousInvoice(sale.invoice.id));
            // First unit of the vest line.
            rm.itemsToReturn.Single().qtyReturning = 1;
            Assert.True(rm.AddItemsBeingReturned().ItemsAdded);
            // the second vest comes back too, onto the same return line
            rm.itemsToReturn.Single().qtyReturning = 1;
            // The same itemsToReturn entry is reused after the first add, and the second unit is
            // merged into the existing line.
            Assert.True(rm.AddItemsBeingReturned().ItemsAdded);

            // Two returned units on one line: -50 plus -5 tax gives -55.
            Assert.Equal(-2, im.invoice.details.Single().qty);
            Assert.Equal(-55m, im.invoice.total);
        }

        [Fact]
        public void AReturnBegunForOneCustomerFindsTheLinesOfAnotherCustomersSale()
        {
            var mittens = NewProduct("Mittens", 18m);
            var sale = NewSale(NewCustomer("Irene"), mittens);
            PayCash(sale);
            ReturnBin();

            // NewSale with no products gives an empty invoice already assigned to a second
            // customer.
            var im = NewSale(NewCustomer("Pablo"));
            var rm = im.getNewReturnManager();
            // the receipt's number, scanned on the return's first step
            Assert.True(rm.checkInvoiceNumber(sale.invoice.invoiceNumber));
            // The return offers the first customer's only line even though the invoice belongs to
            // someone else.
            Assert.Equal(mittens, rm.itemsToReturn.Single().product.id);
        }

        [Fact]
        public void APromotionDiscountsTheSaleThatReachesItsAmountAndNotAnother()
        {
            using (var uow = Session.BeginUnitOfWork())
            {
                new Galtefen.JSMS.Business.Model.Store.Promotions.Promotion(uow)
                {
                    // The window runs from yesterday to tomorrow, so the promotion is active on
                    // whatever day the test runs.
                    Code = "SPEND50",
                    Title = "10% off a purchase of 50",
                    PromotionType = Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionType.General,
                    StartDate = DateTime.Today.AddDays(-1),
                    EndDate = DateTime.Today.AddDays(1),
                    PurchaseAmount = 50m,
                    PurchaseProductFilterCriteria = Galtefen.JSMS.Business.Helpers.Filters.Products.ProductFilterCriteria.AllProducts(),
                    DiscountProductFilterCriteria = Galtefen.JSMS.Business.Helpers.Filters.Products.ProductFilterCriteria.AllProducts(),
                    DiscountType = Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionDiscountType.Percentage,
                    DiscountAmount = 0.10m,
                    ApplyTo = Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionApplyTo.InvoiceTotal,
                    ApplyUpToTimes = 1
                };
                // Committed before the calculator is resolved, so its active list includes the new
                // code.
                uow.CommitChanges();
            }
            var promotions = Galtefen.JSMS.Business.ServiceLocator.Resolve<Galtefen.JSMS.Business.Services.Promotions.PromotionsCalculatorService>();
            // Checks the promotion is active before relying on it for a discount.
            Assert.Contains("SPEND50", promotions.GetActivePromotions().Keys);

            var big = NewSale(null, NewProduct("Coat", 60m));
            big.invoice.PromotionCode = "SPEND50";
            // The code is set first, then the promotion is recalculated, then totals are updated;
            // the totals read the discount the recalculation wrote to the lines.
            promotions.RecalcuatePromotionOnInvoice(big.invoice);
            big.updateTotals();
            // The 60 coat reaches the 50 purchase amount, so 10% comes off: 6 on its single line,
            // leaving 54.
            Assert.Equal(54m, big.invoice.subTotal);
            Assert.Equal(6m, big.invoice.details.Single().discountAmount);

            var small = NewSale(null, NewProduct("Socks", 20m));
            small.invoice.PromotionCode = "SPEND50";
            promotions.RecalcuatePromotionOnInvoice(small.invoice);
            small.updateTotals();
            // 20 is under 50, so the same code leaves the line undiscounted.
            Assert.Equal(20m, small.invoice.subTotal);
            Assert.Equal(0m, small.invoice.details.Single().discountAmount);
        }

        [Fact]
        public void ASaleIsPaidByCardOnTheVerifonePointDeviceItIsRegisteredWith()
        {
            using (var device = new Charm.StandIns.VerifonePoint.VerifonePointStandIn { EntryCode = "4321" })
            {
                device.Start(0, 0);
                var registered = Galtefen.JSMS.Business.ServiceLocator.Resolve<Galtefen.JSMS.Business.Services.Verifone.UnmanagedDevices.IUnmanagedDeviceInterfaceService>()
                    .RegisterDevice("127.0.0.1", device.Port, "4321").Result;
                Assert.True(registered.Success, registered.ErrorMessage);
                int terminal;
                using (var uow = Session.BeginUnitOfWork())
                {
                    var point = new VerifonePointDevice(uow)
                    {
                        DeviceName = "Lane 1", DeviceAddress = "127.0.0.1", DevicePort = device.Port, DeviceSecondaryPort = device.SecondaryPort,
                        Mac = registered.DeviceMacKey, MacLabel = registered.DeviceMacLabel, Active = true
                    };
                    uow.CommitChanges();
                    // The device row's id is what the payment request names as its terminal.
                    terminal = point.id;
                }

                var sale = NewSale(null, NewProduct("Boots", 80m));
                // The invoice is committed so the processing service, which works from the invoice
                // id, can load it.
                sale.commitChanges();
                // The card amount of 88 is the 80 boots plus 10% tax, the whole balance.
                var request = new Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO.InvoicePaymentProcessRequestDto
                {
                    RequestType = Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO.RequestTypeEnum.Capture,
                    ProcessMethodType = Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO.ProcessMethodTypeEnum.Terminal,
                    TerminalId = terminal,
                    InvoiceId = sale.invoice.id,
                    Amount = 88m
                };
                // The service reports back by setting Success, ErrorMessage and NewPaymentId on
                // the request object itself.
                Galtefen.JSMS.Business.ServiceLocator.Resolve<Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.IInvoicePaymentRequestProcessingService>().ProcessRequest(request);
                Assert.True(request.Success, request.ErrorMessage);

                using (var uow = Session.BeginUnitOfWork())
                {
                    var payment = uow.Query<InvoicePayment>().Single(p => p.id == request.NewPaymentId);
                    Assert.Equal(sale.invoice.id, payment.Invoice.id);
                    Assert.True(payment.posted);
                    Assert.Equal(88m, payment.amount);
                    Assert.Equal(InvoicePayment.InvoicePaymentMethodType.creditCard, payment.method);
                    // The card payment covers the balance exactly, leaving zero.
                    Assert.Equal(0m, uow.Query<Invoice>().Single(i => i.id == sale.invoice.id).balance);
                }
            }
        }

        /// <summary>
        /// The gift-card payment reaches CRUltraInterface with the VTOL settings, and ends there:
        /// the DESede key it sets is a placeholder of 23 characters, which Triple DES refuses
        /// before anything is sent, so the card keeps its balance and no payment is posted.
        /// </summary>
        [Fact]
        public void AnUltraGiftCardPaymentStopsAtTheVtolClientsPlaceholderKey()
        {
            using (var vtol = new Charm.StandIns.VtolServer.VtolServerStandIn { Key = "<VTOL_ENCRYPT_PASSWORD>" })
            {
                vtol.Start(0);
                vtol.Balances["6000123412341234"] = 10000m; // 100.00 in cents
                var settings = new Galtefen.JSMS.Business.Services.Framework.Services.Settings.SettingsCoordinator(Session);
                settings.system.setSetting("system.mallinterface.vtol.ambiente", "Calidad");
                settings.system.setSetting("system.mallinterface.vtol.hostcalidad", "127.0.0.1");
                settings.system.setSetting("system.mallinterface.vtol.puerto", vtol.Port.ToString());
                settings.system.setSetting("system.mallinterface.vtol.pos", "1");
                settings.system.setSetting("system.mallinterface.vtol.restimeout", "10000");

                var sale = NewSale(null, NewProduct("Wallet", 40m));
                // Committed so the processing service can load the invoice by id.
                sale.commitChanges();
                // 44 is the 40 wallet plus 10% tax.
                var request = new Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO.InvoicePaymentProcessRequestDto
                {
                    RequestType = Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO.RequestTypeEnum.Capture,
                    ProcessMethodType = Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO.ProcessMethodTypeEnum.Internal,
                    MethodType = InvoicePayment.InvoicePaymentMethodType.giftCertificate,
                    InvoiceId = sale.invoice.id,
                    Amount = 44m,
                    GiftCardPaymentInfo = new Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO.GiftCardPaymentInfo
                    {
                        CardNumber = "6000123412341234",
                        GiftCardType = Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.Module.GiftCardServices.CRUltra
                    }
                };
                Galtefen.JSMS.Business.ServiceLocator.Resolve<Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.IInvoicePaymentRequestProcessingService>().ProcessRequest(request);
                Assert.False(request.Success);
                // The failure is reported on the request, with the cipher's key-size message
                // passed through.
                Assert.Contains("key is not a valid size", request.ErrorMessage);
                Assert.Equal(10000m, vtol.Balances["6000123412341234"]);
                using (var uow = Session.BeginUnitOfWork())
                    Assert.False(uow.Query<InvoicePayment>().Any(p => p.Invoice.id == sale.invoice.id && p.posted));
            }
        }

        [Fact]
        public void AMoveOfStockBetweenTwoLocationsIsPostedAsANumberedAdjustment()
        {
            var hat = NewProduct("Hat", 12m);
            var floor = SalesFloor();
            int back;
            using (var uow = Session.BeginUnitOfWork())
            {
                var room = new ProductLocation(uow) { description = "Back room" };
                uow.CommitChanges();
                back = room.id;
            }

            using (var uow = Session.BeginUnitOfWork())
            {
                var moves = new Galtefen.JSMS.Business.Services.MoveManager(uow, Session);
                // Moves two hats from the sales floor to the back room; no stock is put on hand
                // beforehand.
                moves.moveProduct(new System.Collections.Generic.List<ProductMove> { new ProductMove(uow.GetObjectByKey<Product>(hat), 2) }, floor, back, "Hats to the back room");
                uow.CommitChanges();
            }

            using (var uow = Session.BeginUnitOfWork())
            {
                // The adjustment is found by the comment given to the move, since the table holds
                // no other key the test knows.
                var adjustment = uow.Query<ProductInventoryAdjustment>().Single(a => a.comments == "Hats to the back room");
                Assert.True(adjustment.IsPosted);
                Assert.False(string.IsNullOrEmpty(adjustment.Number));
                // Sorting by quantity puts the floor's -2 before the back room's +2, so the two
                // details can be checked by position.
                var details = adjustment.Details.OrderBy(d => d.QtyOnHandAdjustment).ToList();
                Assert.Equal(2, details.Count);
                Assert.Equal(floor, details[0].ProductLocation.id);
                Assert.Equal(-2, details[0].QtyOnHandAdjustment);
                Assert.Equal(back, details[1].ProductLocation.id);
                Assert.Equal(2, details[1].QtyOnHandAdjustment);
                Assert.All(details, d => Assert.Equal(hat, d.Product.id));
            }
        }

        [Fact]
        public void AStoreTransferOutIsCreatedLocallyAndTakesItsStockOffTheLocationOnceSubmitted()
        {
            var bag = NewProduct("Bag", 50m);
            var floor = SalesFloor();
            int order;
            using (var uow = Session.BeginUnitOfWork())
            {
                // as the store transfer screen creates it: a transfer out of the floor, one line
                var transfer = new ReceivedOrder(uow)
                {
                    type = Galtefen.Charm.Objects.Specs.Store.Inventory.ReceivedOrderType.TransferOut,
                    location = uow.GetObjectByKey<ProductLocation>(floor)
                };
                // Adds one line of three bags to the transfer out of the floor.
                transfer.AddNewTransferOutDetail(uow.GetObjectByKey<Product>(bag), 3);
                // Called before the commit, as the transfer screen does, so the order's save-time
                // rules run on this first save.
                transfer.WillSave();
                uow.CommitChanges();
                order = transfer.id;
            }

            using (var uow = Session.BeginUnitOfWork())
            {
                var saved = uow.GetObjectByKey<ReceivedOrder>(order);
                Assert.Equal(3, saved.receivedOrderDetails.Single().qtyreceived);
                // nothing leaves the floor until the transfer is submitted (sent)
                Assert.False(uow.Query<ProductInventoryLog>().Any(l => l.ReceivedOrder.id == order));

                saved.isSubmitted = true;
                // Submitting is saved through WillSave again; that second save is what writes the
                // log checked below.
                saved.WillSave();
                uow.CommitChanges();
            }

            using (var uow = Session.BeginUnitOfWork())
            {
                var log = uow.Query<ProductInventoryLog>().Where(l => l.ReceivedOrder.id == order).ToList();
                Assert.Equal(bag, log.Single().product.id);
                Assert.Equal(floor, log.Single().productLocation.id);
                // The three bags leave the floor as a single -3 row.
                Assert.Equal(-3, log.Single().qtyOnHand);
            }
        }

        [Fact]
        public void ACashComplianceTriggerFiresOnTheSaleThatReachesItAndAsksForConfirmation()
        {
            using (var uow = Session.BeginUnitOfWork())
            {
                new Galtefen.JSMS.Business.Model.Compliance.ComplianceTriggerDefinition(uow)
                {
                    // Fires on cash payment totals of 1000 or more and asks for the compliance
                    // dialog.
                    Active = true,
                    Code = "CASH1000",
                    Title = "Cash over 1000",
                    TriggerAppliesTo = Galtefen.Charm.Objects.Specs.Store.Compliance.TriggerAppliesTo.CashPaymentTotal,
                    TriggerAmount = 1000m,
                    ActionType = Galtefen.Charm.Objects.Specs.Store.Compliance.TriggerActionTypes.forceComplianceResolveDialog
                };
                uow.CommitChanges();
            }
            var compliance = Galtefen.JSMS.Business.ServiceLocator.Resolve<Galtefen.JSMS.Business.Services.Compliance.IComplianceTriggerCheckService>();

            var watch = NewSale(NewCustomer("Rosa"), NewProduct("Watch", 1200m));
            // Committed so the check service can load the invoice by id.
            watch.commitChanges();
            // 1200 plus 10% tax gives a 1320 balance, over the 1000 threshold, so the cash check
            // asks for confirmation.
            Assert.Equal(Galtefen.Charm.Objects.Specs.Store.Compliance.ComplianceCheckResult.ComplianceEventsNeedConfirmation,
                compliance.UpdateAmlTriggersBeforeInvoicePaymentForInvoice(watch.invoice.id, watch.invoice.balance, true).Result);
            using (var uow = Session.BeginUnitOfWork())
            {
                // The check leaves exactly one event on the invoice, active and tagged with the
                // trigger's code.
                var ev = uow.Query<Galtefen.JSMS.Business.Model.Compliance.ComplianceEvent>().Single(e => e.Invoice.id == watch.invoice.id);
                Assert.Equal("CASH1000", ev.SourceTriggerCode);
                Assert.True(ev.IsActive);
            }

            // the same sale paid by card, and a small cash sale, trigger nothing
            Assert.Equal(Galtefen.Charm.Objects.Specs.Store.Compliance.ComplianceCheckResult.NoComplianceEventsTriggered,
                compliance.UpdateAmlTriggersBeforeInvoicePaymentForInvoice(watch.invoice.id, watch.invoice.balance, false).Result);
            // 300 plus tax is 330, below 1000, so its cash check triggers nothing.
            var ring = NewSale(null, NewProduct("Ring", 300m));
            ring.commitChanges();
            Assert.Equal(Galtefen.Charm.Objects.Specs.Store.Compliance.ComplianceCheckResult.NoComplianceEventsTriggered,
                compliance.UpdateAmlTriggersBeforeInvoicePaymentForInvoice(ring.invoice.id, ring.invoice.balance, true).Result);
        }

        [Fact]
        public void TheReceiptOfAPaidSaleCarriesItsNumberLinesTotalsAndCashPayment()
        {
            var customer = NewCustomer("Marta");
            // 25 + 15 = 40, tax 4 at 10%, total 44.
            var sale = NewSale(customer, NewProduct("Gloves", 25m), NewProduct("Tie", 15m));
            PayCash(sale);

            using (var uow = Session.BeginUnitOfWork())
            {
                var invoice = uow.GetObjectByKey<Invoice>(sale.invoice.id);
                // The mapper is resolved and run inside this unit of work, on the invoice loaded
                // into it.
                var mapper = Galtefen.JSMS.Business.ServiceLocator.Resolve<Galtefen.JSMS.Business.Services.ReceiptPrinting.Mappers.InvoiceToReceiptModelMapper>();
                var receipt = mapper.MapInvoiceToReceipt(invoice);

                Assert.Equal(invoice.invoiceNumber, receipt.InvoiceNumber);
                Assert.Contains("Marta", receipt.CustomerFullName);
                // Style numbers are the upper-cased titles made by NewProduct; they are sorted
                // because line order on the receipt is not asserted.
                Assert.Equal(new[] { "GLOVES", "TIE" }, receipt.InvoiceDetails.Select(d => d.ProductStyleNumber).OrderBy(n => n));
                Assert.Equal(40m, receipt.SubTotal);
                Assert.Equal(4m, receipt.Tax);
                Assert.Equal(44m, receipt.Total);
                Assert.Equal(0m, receipt.Balance);
                // The one cash payment made by PayCash covers the whole 44 total.
                Assert.Equal(44m, receipt.CashPayments.Sum(p => p.CashPaymentAmount));
            }
        }

        [Fact]
        public void TheReceiptOfASaleIsEMailedThroughTheStoresSmtpServer()
        {
            using (var smtp = new Charm.StandIns.SmtpServer.SmtpServerStandIn { User = "store", Password = "s3cret" })
            {
                // Port 0 lets the OS choose the port, which is written to the settings below.
                smtp.Start(0);
                var settings = new Galtefen.JSMS.Business.Services.Framework.Services.Settings.SettingsCoordinator(Session);
                settings.system.setSetting("system.smtp.server.address", "127.0.0.1");
                settings.system.setSetting("system.smtp.server.port", smtp.Port);
                settings.system.setSetting("system.smtp.server.user", "store");
                settings.system.setSetting("system.smtp.server.password", "s3cret");
                settings.system.setSetting("system.receipt.email.from", "receipts@store.test");
                settings.system.setSetting("system.receipt.email.subject", "Your receipt");
                settings.system.setSetting("system.receipt.email.text", "Thank you for your purchase.");
                settings.system.setSetting("system.receipt.email.attachmentfilename", "receipt.pdf");
                using (var uow = Session.BeginUnitOfWork())
                {
                    // A store receipt template is created only when none exists, so repeated runs
                    // share one.
                    if (!uow.Query<ReceiptReportTemplate>().Any(t => t.receiptType == ReceiptReportType.StoreReceipt))
                    {
                        var layout = new ReportTemplate(uow) { name = "Store receipt", report = new byte[0] };
                        new ReceiptReportTemplate(uow) { rpt = layout, receiptType = ReceiptReportType.StoreReceipt };
                        uow.CommitChanges();
                    }
                }

                var sale = NewSale(NewCustomer("Elena"), NewProduct("Belt buckle", 9m));
                PayCash(sale);
                // Emails the receipt of the paid sale to the given address through the SMTP
                // settings above.
                Galtefen.JSMS.Business.ServiceLocator.Resolve<Galtefen.JSMS.Business.Services.ReceiptPrinting.Services.IReceiptPrintingService>()
                    .EmailReceipt(sale.invoice.id, "elena@customer.test");

                var mail = smtp.Messages.Single();
                Assert.Equal("receipts@store.test", mail.From);
                Assert.Equal(new[] { "elena@customer.test" }, mail.To);
                Assert.Contains("Subject: Your receipt", mail.Data);
                Assert.Contains("Thank you for your purchase.", mail.Data);
                // The attachment name from the settings appears in the raw message data.
                Assert.Contains("receipt.pdf", mail.Data);
            }
        }

        [Fact]
        public void ACardDeclinedOnThePointDevicePostsNothingAndFreesTheTerminal()
        {
            using (var device = new Charm.StandIns.VerifonePoint.VerifonePointStandIn { EntryCode = "1357", CreditLimit = 50m })
            {
                device.Start(0, 0);
                var registered = Galtefen.JSMS.Business.ServiceLocator.Resolve<Galtefen.JSMS.Business.Services.Verifone.UnmanagedDevices.IUnmanagedDeviceInterfaceService>()
                    .RegisterDevice("127.0.0.1", device.Port, "1357").Result;
                int terminal;
                using (var uow = Session.BeginUnitOfWork())
                {
                    var point = new VerifonePointDevice(uow)
                    {
                        DeviceName = "Lane 2", DeviceAddress = "127.0.0.1", DevicePort = device.Port, DeviceSecondaryPort = device.SecondaryPort,
                        Mac = registered.DeviceMacKey, MacLabel = registered.DeviceMacLabel, Active = true
                    };
                    uow.CommitChanges();
                    terminal = point.id;
                }
                var payments = Galtefen.JSMS.Business.ServiceLocator.Resolve<Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.IInvoicePaymentRequestProcessingService>();
                // Commits the sale, then requests a terminal capture of its whole balance; the
                // request object carries the outcome back.
                Func<InvoiceManager, Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO.InvoicePaymentProcessRequestDto> pay = sale =>
                {
                    sale.commitChanges();
                    var request = new Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO.InvoicePaymentProcessRequestDto
                    {
                        RequestType = Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO.RequestTypeEnum.Capture,
                        ProcessMethodType = Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO.ProcessMethodTypeEnum.Terminal,
                        TerminalId = terminal,
                        InvoiceId = sale.invoice.id,
                        Amount = sale.invoice.balance
                    };
                    payments.ProcessRequest(request);
                    return request;
                };

                var coat = NewSale(null, NewProduct("Raincoat", 90m));
                // 90 plus 10% tax is 99, above the device's limit of 50, so the capture is
                // declined.
                var declined = pay(coat);
                Assert.False(declined.Success);
                // The decline message begins with the device's result field.
                Assert.StartsWith("Result=", declined.ErrorMessage);
                using (var uow = Session.BeginUnitOfWork())
                    Assert.False(uow.Query<InvoicePayment>().Any(p => p.Invoice.id == coat.invoice.id));

                // the terminal's session was finished and its lock released: the next sale goes through
                var socks = pay(NewSale(null, NewProduct("Wool socks", 10m)));
                Assert.True(socks.Success, socks.ErrorMessage);
            }
        }

        [Fact]
        public void AnMxTerminalIsDrivenByItsManagerThroughTheMxInterface()
        {
            using (var terminal = new Charm.StandIns.Mx800Terminal.Mx800TerminalStandIn())
            {
                var config = new Galtefen.JSMS.Business.CreditCardProcessing.PayWare.paywareTerminalConfig
                {
                    code = "MX1", terminalType = "mx915", ipAddress = "127.0.0.1", port = terminal.Start(0)
                };
                // The factory picks the manager from the config's terminal type.
                var manager = Galtefen.CYDETIA.Business.CreditCardProcessing.TerminalManagers.TerminalManager.TerminalManagerForType(config);
                Assert.IsType<Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.VerifioneMx870.VerifoneMx870TerminalManager>(manager);

                // Connect opens the connection that the model query and card swipe below use;
                // Close ends it.
                Assert.True(manager.Connect());
                // The model number is reported in upper case.
                Assert.Equal("MX915", manager.ModelNumber);
                var card = manager.GetCardSwipe();
                Assert.Equal(terminal.Track1, card.Track1);
                Assert.Equal(terminal.Track2, card.Track2);
                Assert.True(manager.Close());
            }
        }
    }
}
