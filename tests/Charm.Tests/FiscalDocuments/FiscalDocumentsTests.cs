/*
 * Shared harness and core cases for generating fiscal documents on the business layer. The helpers
 * build what a job needs: PaidSale commits a cash-paid sale through InvoiceManager, Generate
 * queues it and polls until the job ends, NewFiscalPrinter records a printer destination, and
 * WindowsTimeZones and FelCertifier prepare the environment a provider expects. A test picks a
 * provider through the generator setting, creates the sale, calls Generate and then reopens the
 * invoice in a new unit of work to check what was stored. Settings and rows persist across tests
 * through the fixture's database and session, so the helpers add lookup rows only when none exists
 * yet.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Charm.Tests.Business;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.QueueingService;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Store;
using Xunit;

namespace Charm.Tests.FiscalDocuments
{
    /// <summary>
    /// Fiscal documents (017's FiscalDocuments) on the business layer as its programs
    /// start it (the core tests' fixture: a new SQLite file, the system session). Each provider is
    /// chosen by the generator setting, as the settings screen stores it, and each job goes through
    /// the queue the sale screen and the server use.
    /// </summary>
    [Collection("Business")]
    public partial class FiscalDocumentsTests
    {
        /// <summary>
        /// The fixture is shared by the "Business" collection, so its database and system session
        /// outlive each test and carry rows and settings from one test to the next.
        /// </summary>
        private readonly BusinessFixture _fixture;

        public FiscalDocumentsTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        private AppSession Session => _fixture.AppState.systemSession;
        /// <summary>
        /// A new coordinator is built on every access, always over the same system session, so
        /// settings written through it are seen by every later helper.
        /// </summary>
        private SettingsCoordinator Settings => new SettingsCoordinator(Session);

        /// <summary>
        /// Binding port 0 on loopback makes the operating system pick an unused port, which is read
        /// back and released so that a local server can bind it next.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>A paid sale of one product (10% tax) in the given transaction class.</summary>
        private Guid PaidSale(string classCode, decimal price, string clientId = null)
        {
            // The tax percent is written on every call, so each sale is priced at 10% whatever an
            // earlier test left in the shared settings.
            Settings.system.setSetting("system.tax.percent", "0.10");
            int productId;
            int? customerId = null;
            using (var uow = Session.BeginUnitOfWork())
            {
                // These lookup rows are added only when no matching row exists yet: the default
                // tax row, the invoice location, the EF cash tender and the requested class.
                // Repeated calls across tests therefore reuse the rows an earlier call created.
                if (!uow.Query<TaxTable>().Any(t => t.defaultRate))
                    new TaxTable(uow) { Description = "IVA", rate = 0.10m, defaultRate = true, Active = true };
                if (!uow.Query<ProductLocationDefault>().Any(d => d.type == DefaultLocationType.Invoice))
                    new ProductLocationDefault(uow) { location = new ProductLocation(uow) { description = "Floor" }, type = DefaultLocationType.Invoice };
                if (!uow.Query<TenderType>().Any(t => t.Code == "EF"))
                    new TenderType(uow) { Code = "EF", Title = "Efectivo", FiscalCode = "efectivo", Active = true };
                if (!uow.Query<InvoiceClass>().Any(c => c.Code == classCode))
                    new InvoiceClass(uow) { Code = classCode, Name = classCode };
                // Six hex characters of a new GUID keep style numbers from repeating across calls.
                // Cost is set to half the price.
                var p = new Product(uow) { styleNumber = "ART" + Guid.NewGuid().ToString("N").Substring(0, 6), title = "Remera", price = price, cost = price / 2, Taxable = true };
                // The product, and the customer below, are committed before InvoiceManager runs,
                // because it works in its own session and loads the product by id.
                uow.CommitChanges();
                productId = p.id;
                // A customer is created only when a client id is passed; sales made without one
                // have no customer.
                if (clientId != null)
                {
                    var c = new Customer(uow) { firstName = "Ana", lastName = "Lopez", email = "ana@tienda.example", ClientId = clientId };
                    uow.CommitChanges();
                    customerId = c.id;
                }
            }
            var im = new InvoiceManager(Session);
            im.createNew();
            im.invoice.AddSale(im.getProdById(productId));
            if (customerId.HasValue)
                im.assignCustomerToInvoice(customerId.Value);
            // The class is queried through the invoice's own session, so the object assigned
            // belongs to the same session as the invoice.
            im.invoice.Class = im.invoice.Session.Query<InvoiceClass>().Single(c => c.Code == classCode);
            // Totals are recalculated before the payment so that balance includes the product and
            // its tax; a price of 100 at 10% gives a balance of 110.
            im.updateTotals();
            var ipm = im.getNewPaymentManager();
            ipm.invoicePayment.method = InvoicePayment.InvoicePaymentMethodType.cash;
            ipm.invoicePayment.type = InvoicePayment.InvoicePaymentType.payment;
            // The payment covers exactly the balance with the EF tender. If processCashPayment
            // does not accept it, the test stops here.
            ipm.invoicePayment.amount = im.invoice.balance;
            ipm.invoicePayment.TenderType = im.invoice.Session.Query<TenderType>().Single(t => t.Code == "EF");
            Assert.True(ipm.processCashPayment());
            return im.invoice.gid;
        }

        /// <summary>Queues the job as the sale screen does and waits (bounded) for its results.</summary>
        private static FiscalJobResults Generate(Guid invoice, Guid destination)
        {
            // The queue is resolved from the service locator, so it is the same queue service the
            // application registers.
            var queue = ServiceLocator.Resolve<IFiscalDocumentGeneratingQueueService>();
            // .Result blocks until the queueing task finishes. The job must report that it was
            // queued before polling starts.
            var queued = queue.QueueJob(new FiscalDocumentGenerationRequestParameters { InvoiceGid = invoice, DestinationGid = destination, NumberOfCopies = 1 }).Result;
            Assert.True(queued.Queued);
            // Status is polled every 50 ms for at most 60 seconds. A job that never completes ends
            // in a TimeoutException rather than hanging the run.
            var deadline = DateTime.UtcNow.AddSeconds(60);
            while (DateTime.UtcNow < deadline)
            {
                var status = queue.GetStatus(queued.JobGid).Result;
                if (status.IsCompleted) return status.Results;
                Thread.Sleep(50);
            }
            throw new TimeoutException("fiscal document job");
        }

        /// <summary>
        /// The providers name their country's time zone by its Windows ID; under Mono the zone
        /// files are looked up by name in TZDIR, so these names are given there (links to the
        /// system's files) while a job runs, as a store machine's setup would.
        /// </summary>
        private static IDisposable WindowsTimeZones()
        {
            // The zone files are copied once into a fixed folder under the temp path. Later calls
            // find them through File.Exists and skip the copy.
            var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "charm-tz");
            System.IO.Directory.CreateDirectory(dir);
            foreach (var zone in new[] { new[] { "Central America Standard Time", "America/Guatemala" }, new[] { "SA Pacific Standard Time", "America/Bogota" }, new[] { "Pacific Standard Time (Mexico)", "America/Tijuana" }, new[] { "Montevideo Standard Time", "America/Montevideo" } })
            {
                var target = System.IO.Path.Combine(dir, zone[0]);
                // Each zone file is copied from /usr/share/zoneinfo under its Windows ID, so this
                // helper depends on that directory being present.
                if (!System.IO.File.Exists(target))
                    System.IO.File.Copy("/usr/share/zoneinfo/" + zone[1], target);
            }
            // The previous TZDIR, which may be null, is kept so that the returned Restore puts it
            // back; setting it back to null removes the variable again.
            var previous = Environment.GetEnvironmentVariable("TZDIR");
            Environment.SetEnvironmentVariable("TZDIR", dir);
            return new Restore(() => Environment.SetEnvironmentVariable("TZDIR", previous));
        }

        /// <summary>
        /// Runs the given action on Dispose, so a using block undoes the change even when the test
        /// throws.
        /// </summary>
        private class Restore : IDisposable
        {
            private readonly Action _action;
            public Restore(Action action) { _action = action; }
            public void Dispose() => _action();
        }

        /// <summary>
        /// Single throws when no invoice has the gid, so a missing sale fails the test at load
        /// time.
        /// </summary>
        private Invoice Load(DevExpress.Xpo.UnitOfWork uow, Guid gid) => uow.Query<Invoice>().Single(i => i.gid == gid);

        private Guid NewFiscalPrinter(int port)
        {
            using (var uow = Session.BeginUnitOfWork())
            {
                var fp = new FiscalPrinter(uow) { Name = "Caja 1", IpAddress = "127.0.0.1", Port = port };
                uow.CommitChanges();
                return fp.Gid;
            }
        }

        [Fact]
        public void ArgentinaPrinterPrintsTheSaleAsFacturaBAndItsNumberIsStoredThenTheDayIsClosedWithAZReport()
        {
            // The printer provider is selected, and the printer server runs on a free port for the
            // whole test.
            Settings.system.setSetting(SettingKeys.skSystemFiscalInterfaceSettingsGenerator, "ArgentinaPrinterFiscalDocumentGeneratingService");
            using (var printer = new FiscalPrinterAr.FiscalPrinterServer(FreePort()))
            {
                var destination = NewFiscalPrinter(printer.Port);
                var sale = PaidSale("FacB", 100m);

                var result = Generate(sale, destination);
                Assert.True(result.DocumentGenerated, result.ErrorMessage ?? "(no message)");
                string number;
                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = Load(uow, sale);
                    Assert.True(invoice.FiscalDocumentGenerated);
                    number = invoice.FiscalDocumentNumber;
                    // The stored number must be five digits, a dash and eight digits, and the
                    // posted fiscal document row is then found by that number.
                    Assert.Matches(@"^\d{5}-\d{8}$", number);
                    var doc = uow.Query<CharmInvoiceFiscalDocument>().Single(d => d.FiscalNumber == number);
                    Assert.True(doc.IsPosted);
                }

                var service = ServiceLocator.Resolve<IFiscalDocumentGeneratingService>();
                // The closeout is called directly on the generating service for the same
                // destination, not through the queue. It returns the Gid of its results row, which
                // must not be null.
                var closeoutGid = service.CloseoutLocation(destination);
                Assert.NotNull(closeoutGid);
                using (var uow = Session.BeginUnitOfWork())
                {
                    var closeout = uow.Query<FiscalCloseoutResults>().Single(c => c.Gid == closeoutGid.Value);
                    Assert.Equal(1, closeout.NumberOfInvoices);
                    // One invoice of 100 plus 10% tax gives the expected total of 110.
                    Assert.Equal(110m, closeout.TotalInvoiceAmount);
                }
            }
        }
    
        /// <summary>The FEL certifier stand-in, its three addresses (001's static settings) pointed at it.</summary>
        private static FelService.FelListener FelCertifier()
        {
            // The three connector addresses are static members, so once set here they stay pointed
            // at this port for the rest of the process.
            var port = FreePort();
            var listener = new FelService.FelListener(port);
            var root = "http://127.0.0.1:" + port;
            conectorfelv2.RequestCertificacionFel.UrlFirma = root + "/sign_solicitud_firmas/firma_xml";
            conectorfelv2.RequestCertificacionFel.UrlCertificacion = root + "/fel/certificacion/v2/dte";
            conectorfelv2.RequestAnulacionFel.UrlAnulacion = root + "/fel/anulacion/v2/dte";
            // the connector keeps each request and answer under C:/FEL/ (MONO_IOMAP maps it)
            System.IO.Directory.CreateDirectory("C:/FEL");
            return listener;
        }

        /// <summary>
        /// Stores every setting the Guatemala provider reads. Only the certification key varies:
        /// the success test passes one the certifier accepts, and the rejection test passes a value
        /// it refuses.
        /// </summary>
        private void GuatemalaSettings(string certificationKey)
        {
            var s = Settings.system;
            s.setSetting(SettingKeys.skSystemFiscalInterfaceSettingsGenerator, "GuatemalaBriviNexFiscalDocumentGeneratingService");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexEnabledLog, "false");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexUsuarioCert, "TIENDA01");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexLlaveCert, certificationKey);
            s.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexUsuarioFirma, "12345678");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexLlaveFirma, "FIRMA-EMISOR");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexAfiliacionIVA, "GEN");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexCodigoEstablecimiento, "1");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexCodigoPostal, "01001");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexCorreoEmisor, "ventas@tienda.example");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexPais, "GT");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexDepartamento, "GUATEMALA");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexMunicipio, "GUATEMALA");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexDireccion, "6a Avenida 1-01");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexNITEmisor, "12345678");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexNombreEmisor, "Tienda S.A.");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexNombreComercial, "Tienda");
        }

        [Fact]
        public void GuatemalaCertifiesTheSaleThroughFelAndStoresItsSeriesAndNumber()
        {
            using (FelCertifier())
            using (WindowsTimeZones())
            {
                GuatemalaSettings("LLAVE-CERT");
                // The sale costs 112 and carries the buyer id CF.
                var sale = PaidSale("F", 112m, "CF");

                var result = Generate(sale, Guid.Empty);
                Assert.True(result.DocumentGenerated, result.ErrorMessage ?? "(no message)");
                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = Load(uow, sale);
                    Assert.True(invoice.FiscalDocumentGenerated);
                    // The number must be eight uppercase hex characters, a dash and digits, and
                    // the object id must parse as a GUID.
                    Assert.Matches(@"^[0-9A-F]{8}-\d+$", invoice.FiscalDocumentNumber);
                    Assert.True(Guid.TryParse(invoice.FiscalDocumentObjectId, out _));
                }
            }
        }

        [Fact]
        public void AFelDocumentTheCertifierRejectsLeavesTheInvoiceWithoutANumberAndTheErrorLogged()
        {
            using (FelCertifier())
            using (WindowsTimeZones())
            {
                // A key the certifier refuses must fail the job with its message.
                GuatemalaSettings("");
                var sale = PaidSale("F", 50m, "CF");

                var result = Generate(sale, Guid.Empty);
                // A refusal must leave the invoice unnumbered and add an error entry to the
                // invoice log carrying the certifier's text.
                Assert.False(result.DocumentGenerated);
                Assert.True(result.ErrorMessage.Contains("llave de certificacion"), result.ErrorMessage);
                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = Load(uow, sale);
                    Assert.False(invoice.FiscalDocumentGenerated);
                    Assert.Null(invoice.FiscalDocumentNumber);
                    Assert.Contains(invoice.logEntries, l => l.type == InvoiceLog.LogEntryType.letError && l.message.Contains("llave de certificacion"));
                }
            }
        }

        [Fact]
        public void AFiscalNumberingWithoutAMaximumGivesItsFolioAndOnePastItsMaximumIsRefused()
        {
            // This unit of work is never committed, so the two numbering rows are not saved.
            using (var uow = Session.BeginUnitOfWork())
            {
                // rows older than the maximum's column read it as 0
                Assert.Equal("7", new CharmInvoiceFiscalDocumentNumbering(uow) { Code = "T1", NextNumberToUse = 7 }.GetNextNumber());
                // NextNumberToUse 11 is one past MaxNumberToUse 10. Because Assert.Throws matches
                // the exact type, GetNextNumber must throw System.Exception itself and not a
                // subclass.
                var full = new CharmInvoiceFiscalDocumentNumbering(uow) { Code = "T2", NextNumberToUse = 11, MaxNumberToUse = 10 };
                Assert.Throws<Exception>(() => full.GetNextNumber());
            }
        }
    }
}
