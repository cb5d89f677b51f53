/*
 * Drives the in-process Web API from the shared "Server" collection fixture. Each test writes rows
 * through the system session's unit of work, calls an endpoint over HTTP with Basic credentials or
 * with none, and checks the JSON answer. The database lives for the whole collection, so tests use
 * their own style numbers, ids and invoice numbers. Assertions are written to hold no matter what
 * other tests have added, for example requiring at least two tender types, or picking a promotion
 * out by its code. GetJson and PostJson fail the test with the path, status and body on any
 * non-success status before they parse the body.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Specs.Store.Promotions;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.listViews;
using Galtefen.JSMS.Business.Model.ReportViews;
using Galtefen.JSMS.Business.Model.Store.Promotions;
using Galtefen.JSMS.Business.Model.Store;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Charm.Tests.Server
{
    /// <summary>
    /// The Web API jobs of the store server, called over HTTP on 127.0.0.1 as the POS and the
    /// tablets call them.
    /// </summary>
    [Collection("Server")]
    public class ServerWebApiTests
    {
        /// <summary>
        /// xunit injects the single fixture instance shared by every class in the "Server"
        /// collection, so rows committed here stay visible to later tests.
        /// </summary>
        private readonly ServerFixture _server;

        public ServerWebApiTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// A new client is made per call; passing a null user name sends no Authorization header.
        /// The body is read before the status is asserted, so a failure message carries the
        /// server's own error text.
        /// </summary>
        private JToken GetJson(string path, string userName = ServerFixture.UserName, string password = ServerFixture.Password)
        {
            var response = _server.Client(userName, password).GetAsync(path).Result;
            var text = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, path + ": " + response.StatusCode + " " + text);
            return JToken.Parse(text);
        }

        /// <summary>
        /// Posts always go out with the fixture's user and password, as a JSON body.
        /// </summary>
        private JToken PostJson(string path, string json)
        {
            var response = _server.Client().PostAsync(path, ServerFixture.Json(json)).Result;
            var text = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, path + ": " + response.StatusCode + " " + text);
            return JToken.Parse(text);
        }

        [Fact]
        public void AuthAcceptsGoodBasicCredentialsAndRefusesOthers()
        {
            using (var uow = _server.SystemSession.BeginUnitOfWork())
            {
                // A default tax table is added only when none exists, because the database
                // persists across the collection and repeating the test must not add a second one.
                if (!uow.Query<TaxTable>().Any(t => t.defaultRate))
                    new TaxTable(uow) { rate = 0.07m, SecondaryTaxRate = 0.01m, defaultRate = true };
                uow.CommitChanges();
            }

            var body = PostJson("security/auth", "{}");
            Assert.False((bool)body["Errored"]);
            // Settings come back as a list of Key/Value objects and are turned into a dictionary
            // for lookup; a duplicate key would make ToDictionary throw.
            var settings = body["Settings"].ToDictionary(s => (string)s["Key"], s => (string)s["Value"]);
            Assert.Equal("0.07", settings["taxRate"]);
            Assert.Equal("0.01", settings["secondaryTaxRate"]);

            // A wrong password must be answered with 401 plus a single Basic challenge in
            // WWW-Authenticate; sending no credentials at all must also give 401.
            var badPassword = _server.Client(ServerFixture.UserName, "wrong").PostAsync("security/auth", ServerFixture.Json("{}")).Result;
            Assert.Equal(HttpStatusCode.Unauthorized, badPassword.StatusCode);
            Assert.Equal("Basic", badPassword.Headers.WwwAuthenticate.Single().Scheme);
            Assert.Equal(HttpStatusCode.Unauthorized, _server.Client(null).PostAsync("security/auth", ServerFixture.Json("{}")).Result.StatusCode);

            // [AllowAnonymous] lets a request without credentials through.
            Assert.Equal(HttpStatusCode.OK, _server.Client(null).GetAsync("security/allowanonymous").Result.StatusCode);
        }

        [Fact]
        public void SessionStartHandsBackTheTokenOfTheSignedInUser()
        {
            // The token handed back must be exactly the Authorization value the client sent:
            // "Basic " followed by base64 of "user:password".
            var result = PostJson("v2/session/start", "{}");

            Assert.True((bool)result["canLogin"]);
            Assert.Equal("Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(ServerFixture.UserName + ":" + ServerFixture.Password)),
                (string)result["securityToken"]);
        }

        [Fact]
        public void ProductSearchPagesTheMatchingActiveProducts()
        {
            // viewProductList is a SQL Server view made by the migrations; on the SQLite stand-in it is a table, filled here.
            using (var uow = _server.SystemSession.BeginUnitOfWork())
            {
                // ++id increments before use, so the three active rows get ids 9001 to 9003 and
                // the inactive row gets 9004.
                int id = 9000;
                foreach (var style in new[] { "SRV-RING-1", "SRV-RING-2", "SRV-RING-3" })
                    new ProductList(uow) { id = ++id, gid = Guid.NewGuid(), styleNumber = style, title = "Gold ring", price = 100m, Active = true };
                new ProductList(uow) { id = ++id, gid = Guid.NewGuid(), styleNumber = "SRV-RING-OLD", title = "Old ring", Active = false };
                uow.CommitChanges();
            }

            // The query text matches all four style numbers, but only the three active rows count,
            // so Total is 3. Total counts every match before paging. Skip 1 drops one row, and the
            // test expects that row to be SRV-RING-1; the returned items are sorted here because
            // their order is not asserted.
            var result = PostJson("product/search", "{\"Query\":\"SRV-RING\",\"Skip\":1,\"Take\":5}");

            Assert.Equal(3, (int)result["Total"]);
            Assert.Equal(new[] { "SRV-RING-2", "SRV-RING-3" }, result["Items"].Select(i => (string)i["StyleNumber"]).OrderBy(s => s));
        }

        [Fact]
        public void CustomerSearchFindsByNameOrEmail()
        {
            using (var uow = _server.SystemSession.BeginUnitOfWork())
            {
                // The first row matches the query by name and the second only by its email; the
                // third matches neither, so Total is 2. Address2 is expected to be built from
                // city, state and zip as "City, ST Zip".
                new CustomerList(uow) { id = 7001, gid = Guid.NewGuid(), fullName = "Marta Quintero", email = "marta@example.com", address = "1 Main St", city = "Springfield", state = "IL", zipCode = "62701" };
                new CustomerList(uow) { id = 7002, gid = Guid.NewGuid(), fullName = "Luis Perez", email = "lquintero@example.com" };
                new CustomerList(uow) { id = 7003, gid = Guid.NewGuid(), fullName = "Ana Diaz", email = "ana@example.com" };
                uow.CommitChanges();
            }

            var result = PostJson("customer/search", "{\"Query\":\"quintero\",\"Skip\":0,\"Take\":10}");

            Assert.Equal(2, (int)result["Total"]);
            var marta = result["Items"].Single(i => (string)i["FullName"] == "Marta Quintero");
            Assert.Equal("Springfield, IL 62701", (string)marta["Address2"]);
        }

        [Fact]
        public void ProductImageIsServedAsJpegWithoutCredentials()
        {
            // The product's Gid is set explicitly so the image URL can name it.
            var gid = Guid.NewGuid();
            using (var uow = _server.SystemSession.BeginUnitOfWork())
            {
                // An image type that already exists is reused, so reruns do not pile up types.
                var type = uow.Query<ProductImageType>().FirstOrDefault() ?? new ProductImageType(uow) { description = "main" };
                var product = new Product(uow) { styleNumber = "SRV-IMG", title = "Pictured" };
                product.Gid = gid;
                var png = new MemoryStream();
                // A 12 by 8 PNG is stored. The endpoint is expected to answer as JPEG with the
                // same pixel size, which shows the image is converted rather than passed through.
                using (var bitmap = new Bitmap(12, 8))
                    bitmap.Save(png, ImageFormat.Png);
                new ProductImage(uow) { product = product, type = type, imageData = png.ToArray() };
                uow.CommitChanges();
            }
            int typeId;
            // The type id is read in a new unit of work after the commit, so it is the key the
            // database assigned. First here picks the same row that FirstOrDefault found earlier,
            // or the only one if it was just created.
            using (var uow = _server.SystemSession.BeginUnitOfWork())
                typeId = uow.Query<ProductImageType>().First().id;

            // No credentials are sent, so this endpoint must answer anonymous callers.
            var response = _server.Client(null).GetAsync("product/" + gid + "/images/" + typeId).Result;

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("image/jpeg", response.Content.Headers.ContentType.MediaType);
            using (var image = Image.FromStream(new MemoryStream(response.Content.ReadAsByteArrayAsync().Result)))
                Assert.Equal(new Size(12, 8), image.Size);
            // A product gid that does not exist gives 404 rather than an empty image.
            Assert.Equal(HttpStatusCode.NotFound, _server.Client(null).GetAsync("product/" + Guid.NewGuid() + "/images/" + typeId).Result.StatusCode);
        }

        [Fact]
        public void TenderTypesArePagedInIdOrderWithTheirTotal()
        {
            using (var uow = _server.SystemSession.BeginUnitOfWork())
            {
                new TenderType(uow) { Title = "Cash", Code = "CA", Active = true };
                new TenderType(uow) { Title = "Card", Code = "CC", Active = true };
                uow.CommitChanges();
            }

            // Both calls go through the same listing; the second asks for one row after skipping
            // one.
            var all = GetJson("v2/tenderTypes");
            var page = GetJson("v2/tenderTypes?take=1&skip=1");

            // The check is "at least 2" because other tests in the collection also add tender
            // types.
            Assert.True((int)all["total"] >= 2);
            Assert.Equal((int)all["total"], (int)page["total"]);
            // Total ignores paging and stays the same for both calls. The single paged row must
            // equal the second row of the full list, which only holds if both answers use the same
            // id order.
            Assert.Equal((int)all["results"][1]["id"], (int)page["results"].Single()["id"]);
        }

        [Fact]
        public void MobileDatabaseCurrentSnapshotIsAReplacementOfAllLookups()
        {
            var snapshot = GetJson("v2/mobileDatabase/currentSnapshot");

            // The current snapshot must be flagged as a full replacement, unlike the delta
            // snapshot, and must carry the tender types list.
            Assert.True((bool)snapshot["isReplacement"]);
            Assert.NotNull(snapshot["tenderTypes"]);
        }

        [Fact]
        public void MobileDatabaseDeltaSendsTheChangedTenderType()
        {
            int id, seq;
            using (var uow = _server.SystemSession.BeginUnitOfWork())
            {
                var tender = new TenderType(uow) { Title = "Vale", Code = "VA", Active = true };
                uow.CommitChanges();
                id = tender.id;
                // The SQL Server triggers that record changes are not on the SQLite stand-in: the change is recorded here.
                seq = uow.Query<Galtefen.JSMS.Business.Model.Replication.v3.RepV3EntityStatus>().Max(s => (int?)s.Seq) ?? 0;
                new Galtefen.JSMS.Business.Model.Replication.v3.RepV3EntityStatus(uow) { Seq = seq + 1, EntityType = Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.TenderType, EntityId = id };
                uow.CommitChanges();
            }

            // Single in the assertion below requires that exactly one tender type changed after
            // seq.
            var delta = GetJson("v2/mobileDatabase/deltaSnapshot/" + seq);

            Assert.Equal(id, (int)delta["tenderTypes"].Single()["id"]);
        }

        [Fact]
        public void FiscalDocumentConfigComesFromTheGeneratingService()
        {
            // A plain GET with the fixture's credentials; only the Enabled flag is checked.
            var config = GetJson("fiscalDocumentConfig");

            // No generator is set: the default service, which reports itself disabled.
            Assert.False((bool)config["Enabled"]);
        }

        [Fact]
        public void FiscalDocumentJobIsQueuedAndItsStatusFollowed()
        {
            // A random invoice gid is enough for the job to be queued; the response carries the
            // JobGid that is used to poll.
            var queued = PostJson("fiscalDocumentGeneratingQueueService", "{\"InvoiceGid\":\"" + Guid.NewGuid() + "\",\"NumberOfCopies\":1}");
            Assert.True((bool)queued["Queued"]);

            JToken status = null;
            var until = DateTime.Now.AddSeconds(10);
            // Polls every 50 ms for up to 10 seconds until IsCompleted is true. The loop always
            // runs at least once, because the deadline is still in the future when it starts.
            while (DateTime.Now < until && !(status != null && (bool)status["IsCompleted"]))
            {
                System.Threading.Thread.Sleep(50);
                status = GetJson("fiscalDocumentGeneratingQueueService/" + (string)queued["JobGid"]);
            }

            // No generator is set: the default service answers that it generates nothing.
            Assert.True((bool)status["IsCompleted"]);
            // The completed job reports its outcome in Results; a job that generated nothing is
            // still a completed job, not an HTTP error.
            Assert.False((bool)status["Results"]["DocumentGenerated"]);
            Assert.Equal("Fiscal Document generation not supported", (string)status["Results"]["ErrorMessage"]);
        }

        [Fact]
        public void CompliancePaymentCheckAnswersForTheInvoice()
        {
            int invoiceId;
            using (var uow = _server.SystemSession.BeginUnitOfWork())
            {
                // A sale invoice with only a type and a number is enough to check payments
                // against.
                var invoice = new Invoice(uow) { invoiceType = Invoice.InvoiceType.Sale, invoiceNumber = "AML-1" };
                uow.CommitChanges();
                invoiceId = invoice.id;
            }

            // A request with neither InvoiceId nor InvoiceGid still returns success, which
            // PostJson requires; the refusal is carried in the body as canAcceptPayment false plus
            // a message.
            var missing = PostJson("v2/services/complianceCheck/paymentCheck", "{\"PendingPaymentAmount\":10}");
            Assert.False((bool)missing["canAcceptPayment"]);
            Assert.Equal("InvoiceId or InvoiceGid Must Be Set", (string)missing["message"]);

            // No compliance triggers are defined, so nothing stops the payment.
            var check = PostJson("v2/services/complianceCheck/paymentCheck", "{\"InvoiceId\":" + invoiceId + ",\"PendingPaymentAmount\":10,\"IsPendingPaymentCash\":true}");
            Assert.True((bool)check["canAcceptPayment"], check.ToString());
        }

        [Fact]
        public void UltraBiExportsTheFulfilledSalesOfThePeriod()
        {
            // The window runs from one minute before to one minute after the rows are saved,
            // because saving stamps each new invoice with the current time.
            var from = DateTime.Now.AddMinutes(-1);
            string folio;
            using (var uow = _server.SystemSession.BeginUnitOfWork())
            {
                var product = new Product(uow) { styleNumber = "SRV-BI", title = "Bracelet", ExternalItemNumber = "EXT-77" };
                var tender = new TenderType(uow) { Title = "Efectivo", Code = "EF", FiscalCode = "01", Active = true };
                // Only this fulfilled invoice should be exported; the open invoice saved in the
                // same commit must be left out, which Single in the assertions checks.
                var invoice = new Invoice(uow) { invoiceType = Invoice.InvoiceType.Sale, state = Invoice.InvoiceState.Fulfilled, invoiceNumber = "BI-100" };
                new InvoiceDetail(uow) { Invoice = invoice, product = product, location = new ProductLocation(uow) { description = "Floor" }, qty = 2, listPrice = 50m, price = 50m, total = 100m };
                new InvoicePayment(uow) { Invoice = invoice, TenderType = tender, amount = 100m, cpAmountTendered = 100m, postedDate = DateTime.Now };
                new Invoice(uow) { invoiceType = Invoice.InvoiceType.Sale, state = Invoice.InvoiceState.Open, invoiceNumber = "BI-OPEN" };
                uow.CommitChanges();
                folio = invoice.invoiceNumber;
            }
            var to = DateTime.Now.AddMinutes(1);

            // Passing null as the user name makes the request anonymous. The dates are sent in the
            // sortable "s" format and URL-escaped.
            var export = GetJson("ultra/bi/transactions?startDate=" + Uri.EscapeDataString(from.ToString("s")) + "&endDate=" + Uri.EscapeDataString(to.ToString("s")), null);

            Assert.False((bool)export["error"], export.ToString());
            var sale = export["response"].Single();
            Assert.Equal(folio, (string)sale["Folio"]);
            Assert.Equal("EXT-77", (string)sale["Details"].Single()["IdMaterial"]);
            // Piezas carries the line quantity, 2 here.
            Assert.Equal(2m, (decimal)sale["Details"].Single()["Piezas"]);
            // IdFormaPago joins the tender's FiscalCode and Code with a hyphen: "01" and "EF" give
            // "01-EF". ImporteCobrado is the payment amount, 100.
            Assert.Equal("01-EF", (string)sale["Payments"].Single()["IdFormaPago"]);
            Assert.Equal(100m, (decimal)sale["Payments"].Single()["ImporteCobrado"]);
        }

        [Fact]
        public void UltraBiExportsAReturnWithALineThatHasNoReference()
        {
            // A fixed past day, so the other export test's one-minute window around the present
            // cannot include this return.
            var day = new DateTime(2020, 1, 15, 10, 0, 0);
            string soldId;
            using (var uow = _server.SystemSession.BeginUnitOfWork())
            {
                var product = new Product(uow) { styleNumber = "SRV-BI-RET", title = "Ring", ExternalItemNumber = "EXT-78" };
                var location = new ProductLocation(uow) { description = "Floor" };
                var sale = new Invoice(uow) { invoiceType = Invoice.InvoiceType.Sale, invoiceNumber = "BI-200" };
                var sold = new InvoiceDetail(uow) { Invoice = sale, product = product, location = location, qty = 2, listPrice = 50m, price = 50m, total = 100m };
                var ret = new Invoice(uow) { invoiceType = Invoice.InvoiceType.Return, state = Invoice.InvoiceState.Fulfilled, invoiceNumber = "BI-201" };
                // One return line points back to the sold line through refInvoiceDetail; the next
                // one has no reference at all.
                new InvoiceDetail(uow) { Invoice = ret, product = product, location = location, qty = -1, listPrice = 50m, price = 50m, total = -50m, refInvoiceDetail = sold };
                new InvoiceDetail(uow) { Invoice = ret, product = product, location = location, qty = -1, listPrice = 50m, price = 50m, total = -50m };
                uow.CommitChanges();
                // A day of its own, so the export of the other test's period does not hold it (saving a new object stamps the time).
                ret.createdTime = day;
                // This second commit is what saves the moved createdTime; the first commit is
                // needed to create the objects and give the sold line its id.
                uow.CommitChanges();
                soldId = sold.id.ToString();
            }

            var export = GetJson("ultra/bi/transactions?startDate=" + Uri.EscapeDataString(day.AddMinutes(-1).ToString("s")) + "&endDate=" + Uri.EscapeDataString(day.AddMinutes(1).ToString("s")), null);

            Assert.False((bool)export["error"], export.ToString());
            // PartidaRefe is expected to be the referenced sale line's id as a string, and null
            // for the line without a reference. The default string ordering puts null before any
            // string, which is why the expected array starts with null.
            var refs = export["response"].Single()["Details"].Select(d => (string)d["PartidaRefe"]).OrderBy(r => r);
            Assert.Equal(new[] { null, soldId }, refs);
        }

        [Fact]
        public void PromotionListAnswersTheStorePromotionsAsDefinitions()
        {
            using (var uow = _server.SystemSession.BeginUnitOfWork())
            {
                // DiscountAmount is stored as a fraction for a percent discount: 0.15 for 15%. The
                // promotion runs from today for seven days.
                new Promotion(uow) { Code = "SRV-PROMO", Title = "15% off", StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(7), DiscountType = PromotionDiscountType.Percent, DiscountAmount = 0.15m };
                uow.CommitChanges();
            }

            // The promotion is picked out by its code because other promotions may already be in
            // the shared database.
            var promotion = GetJson("promotion").Single(p => (string)p["Code"] == "SRV-PROMO");

            Assert.Equal("15% off", (string)promotion["Title"]);
            Assert.Equal(0.15m, (decimal)promotion["DiscountAmount"]);
        }

        [Fact]
        public void InvoiceSearchFindsByCustomerNameOrInvoiceNumber()
        {
            // RptParkedInvoice is a SQL Server view made by the migrations; on the SQLite stand-in it is a table, filled here.
            using (var uow = _server.SystemSession.BeginUnitOfWork())
            {
                // Two rows share one customer name and the third has a different customer, so a
                // name query matches two rows and the third invoice number matches one.
                new RptParkedInvoice(uow) { id = 8001, gid = Guid.NewGuid(), customerName = "Rosa Villalobos", invoiceNumber = "SRV-INV-1" };
                new RptParkedInvoice(uow) { id = 8002, gid = Guid.NewGuid(), customerName = "Rosa Villalobos", invoiceNumber = "SRV-INV-2" };
                new RptParkedInvoice(uow) { id = 8003, gid = Guid.NewGuid(), customerName = "Tomas Ruiz", invoiceNumber = "SRV-INV-3" };
                uow.CommitChanges();
            }

            // The name query matches two rows; with Skip 1 and Take 5 only one of them comes back,
            // while Total stays at 2.
            var byName = PostJson("invoice/search", "{\"Query\":\"villalobos\",\"Skip\":1,\"Take\":5}");
            var byNumber = PostJson("invoice/search", "{\"Query\":\"SRV-INV-3\",\"Skip\":0,\"Take\":5}");

            Assert.Equal(2, (int)byName["Total"]);
            // The view's customerName column is exposed in the response as CustomerFullName.
            Assert.Equal("Rosa Villalobos", (string)byName["Items"].Single()["CustomerFullName"]);
            Assert.Equal(1, (int)byNumber["Total"]);
            Assert.Equal("Tomas Ruiz", (string)byNumber["Items"].Single()["CustomerFullName"]);
        }

        [Fact]
        public void VersionIsTheServerAssemblys()
        {
            // No credentials are sent; the endpoint answers anonymous callers.
            var response = _server.Client(null).GetAsync("version").Result;

            // JToken.ToString on a string value gives the raw text without quotes, so it can be
            // compared directly with the assembly version of the host.
            Assert.Equal(typeof(Galtefen.JSMS.Server.OwinSelfHosting.WebApiHost).Assembly.GetName().Version.ToString(),
                JToken.Parse(response.Content.ReadAsStringAsync().Result).ToString());
        }
    }
}
