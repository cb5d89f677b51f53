/*
 * Tests for the providers that exchange documents over HTTP with local listeners, plus the Peru
 * provider that only writes files. Most tests store a provider's settings through a *Settings
 * helper, which also creates any numbering, class or currency rows it needs. They then make a paid
 * sale with PaidSale, fill its fiscal codes with CompleteSale, run the job through Generate, and
 * reopen the invoice and its CharmInvoiceFiscalDocument row to check the number, key and stored
 * data. Success cases send the shared User and Password. Refusal cases pass another password, or
 * use a listener that answers with refusals, and check that the error text reaches the result and
 * the invoice log or fiscal row.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Model.Lookups;
using Galtefen.JSMS.Business.Model.MultiCurrency;
using Galtefen.JSMS.Business.Model.Store;
using Xunit;

namespace Charm.Tests.FiscalDocuments
{
    /// <summary>
    /// The providers that post to an e-invoicing service (stubs/FiscalServices on 127.0.0.1), each
    /// chosen by the generator setting and pointed at the stand-in by its URL settings.
    /// </summary>
    public partial class FiscalDocumentsTests
    {
        /// <summary>
        /// The listener is built with these credentials and the success-path settings send them;
        /// the refusal tests change only the password.
        /// </summary>
        private const string User = "tienda01", Password = "clave-01";

        /// <summary>
        /// Starts the local service on a free port. Callers dispose it through using and read its
        /// Port to build the URLs they store in settings.
        /// </summary>
        private static FiscalServices.FiscalServicesListener FiscalServices() =>
            new FiscalServices.FiscalServicesListener(FreePort(), User, Password);

        /// <summary>The sale's customer gets an id document type (and a tax type), its products a fiscal item code, its tender a payment type.</summary>
        private void CompleteSale(Guid sale, string documentFiscalCode, string itemCode, string taxTypeFiscalCode = null)
        {
            // Each call adds new lookup rows, with codes formed by prefixing the fiscal code, so
            // fiscal code 01 gives ID01. A tax type is created only when a code is passed, which
            // only the Panama test does.
            using (var uow = Session.BeginUnitOfWork())
            {
                var invoice = Load(uow, sale);
                if (taxTypeFiscalCode != null)
                    invoice.customer.CustomerTaxType = new CustomerTaxType(uow) { Code = "T" + taxTypeFiscalCode, Descrip = "Consumidor final", FiscalCode = taxTypeFiscalCode, IsActive = true };
                invoice.customer.customerIdDocumentType = new CustomerIdDocumentType(uow) { Code = "ID" + documentFiscalCode, Descrip = "Cedula", FiscalCode = documentFiscalCode, IsActive = true };
                // Every line's product gets the item code and every payment's tender becomes Cash.
                // The tender is the shared EF row, so the Cash type carries over to later sales.
                foreach (var d in invoice.details)
                    d.product.ExternalItemNumber = itemCode;
                foreach (var p in invoice.payments)
                    p.TenderType.SystemPaymentType = Galtefen.Charm.Objects.Invoices.InvoicePayment.InvoicePaymentMethodType.Cash;
                uow.CommitChanges();
            }
        }

        /// <summary>The "INV" numbering: GTI peeks its next number, Clarisa sends its prefix as the resolution.</summary>
        private static void InvoiceNumbering(DevExpress.Xpo.UnitOfWork uow, string prefix)
        {
            // The INV row is reused when present and only its prefix is changed, so its counter
            // keeps running across tests. The caller commits.
            var numbering = uow.Query<CharmInvoiceFiscalDocumentNumbering>().FirstOrDefault(n => n.Code == "INV")
                ?? new CharmInvoiceFiscalDocumentNumbering(uow) { Code = "INV", NextNumberToUse = 1, MaxNumberToUse = 99999 };
            numbering.Prefix = prefix;
        }

        /// <summary>Ultra Genesis's test account, a new folder for its documents (returned) and the A- numbering.</summary>
        private string UltraGenesisSettings()
        {
            // A unique folder ending in "/" is made for each call, and the PDF check later builds
            // its path as folder + yyyyMMdd + "-" + folio + ".pdf".
            var folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "charm-cfdi-" + Guid.NewGuid().ToString("N")) + "/";
            System.IO.Directory.CreateDirectory(folder);
            var s = Settings.system;
            s.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisAmbiente, "pruebas");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisUsuario, User);
            s.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisContrasena, Password);
            s.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRazon, "Tienda SA de CV");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRFC, "TIE010101AB1");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRegimen, "601");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisCP, "06600");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRutaComprobantes, folder);
            using (var uow = Session.BeginUnitOfWork())
            {
                // The A- prefix is the one the Mexico test expects at the start of the folio.
                InvoiceNumbering(uow, "A-");
                uow.CommitChanges();
            }
            return folder;
        }

        /// <summary>JDM's issuer, a folder for its files (returned) and the B001- numbering of the boleta class B.</summary>
        private string PeruJdmSettings()
        {
            // A unique folder ending in "/", not created here. The tests expect each document's
            // path to begin with it.
            var folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "charm-jdm-" + Guid.NewGuid().ToString("N")) + "/";
            var s = Settings.system;
            s.setSetting(SettingKeys.skSystemFiscalInterfacePeruJDMRUCEmisor, "20100066603");
            s.setSetting(SettingKeys.skSystemFiscalInterfacePeruJDMSucEmisor, "0001");
            s.setSetting(SettingKeys.skSystemFiscalInterfacePeruJDMVersionTXT, "2");
            s.setSetting(SettingKeys.skSystemFiscalInterfacePeruJDMDirFile, folder);
            using (var uow = Session.BeginUnitOfWork())
            {
                var boleta = uow.Query<InvoiceClass>().FirstOrDefault(c => c.Code == "B") ?? new InvoiceClass(uow) { Code = "B", Name = "Boleta" };
                // Class B's numbering is created only if missing, so invoice numbers restart at
                // B001-1 only the first time; later sales continue the same counter.
                if (!uow.Query<InvoiceNumber>().Any(n => n.InvoiceClass == boleta))
                    new InvoiceNumber(uow) { InvoiceClass = boleta, UseNumbering = true, Prefix = "B001-", NextNumberToUse = 1, MaxNumber = 99999999 };
                uow.CommitChanges();
            }
            return folder;
        }

        /// <summary>
        /// Selects the Costa Rica provider in the test environment, pointing its test URL at the
        /// given address with the given password.
        /// </summary>
        private void CostaRicaGtiSettings(string url, string password)
        {
            var s = Settings.system;
            s.setSetting(SettingKeys.skSystemFiscalInterfaceSettingsGenerator, "CostaRicaGTIFiscalDocumentGeneratingService");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIUserName, User);
            s.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIPassword, password);
            s.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTINumCuenta, "3101");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTISucursal, "1");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTITerminal, "2");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIAmbiente, "pruebas");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceCostaRicaGTIURLPruebas, url);
            using (var uow = Session.BeginUnitOfWork())
            {
                // The CRC currency is created, with a 510 exchange-rate row, only when no CRC
                // currency exists yet.
                if (!uow.Query<Currency>().Any(c => c.Code == "CRC"))
                    new ForeignCurrencyPaymentExchangeRate(uow) { ForeignCurrency = new Currency(uow) { Code = "CRC", Descrip = "Colon" }, Rate = 510m, Active = true };
                InvoiceNumbering(uow, "");
                uow.CommitChanges();
            }
        }

        [Fact]
        public void CostaRicaGtiSendsTheSaleAndStoresItsConsecutiveNumberAndKey()
        {
            // Disposing both resources stops the listener and restores TZDIR when the test ends.
            using (var gti = FiscalServices())
            using (WindowsTimeZones())
            {
                CostaRicaGtiSettings("http://127.0.0.1:" + gti.Port + "/gti/", Password);
                var sale = PaidSale("04", 100m, "112340567");
                CompleteSale(sale, "01", "2620100000000");

                var result = Generate(sale, Guid.Empty);
                Assert.True(result.DocumentGenerated, result.ErrorMessage ?? "(no message)");
                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = Load(uow, sale);
                    Assert.True(invoice.FiscalDocumentGenerated);
                    // The consecutive number must have a fixed 10-digit prefix followed by 10
                    // digits.
                    Assert.Matches(@"^0010000204\d{10}$", invoice.FiscalDocumentNumber);
                    // The key must contain the account setting 3101 and the full consecutive
                    // number, so the two stored values are checked against each other.
                    Assert.Matches(@"^506\d{6}000000003101" + invoice.FiscalDocumentNumber + @"1\d{8}$", invoice.FiscalDocumentObjectId);
                    // The fiscal document row is found by that number and must be marked posted.
                    Assert.True(uow.Query<CharmInvoiceFiscalDocument>().Single(d => d.FiscalNumber == invoice.FiscalDocumentNumber).IsPosted);
                }
            }
        }

        [Fact]
        public void CostaRicaGtiRefusingTheCredentialsLeavesTheInvoiceWithoutANumberAndTheErrorLogged()
        {
            using (var gti = FiscalServices())
            using (WindowsTimeZones())
            {
                // These are the same settings except for a password the listener does not accept.
                CostaRicaGtiSettings("http://127.0.0.1:" + gti.Port + "/gti/", "otra-clave");
                var sale = PaidSale("04", 40m, "112340567");
                CompleteSale(sale, "01", "2620100000000");

                var result = Generate(sale, Guid.Empty);
                Assert.False(result.DocumentGenerated);
                // The listener's refusal text must reach both the job result and an error entry in
                // the invoice log, while no number is stored.
                Assert.Contains("Usuario o clave incorrectos", result.ErrorMessage);
                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = Load(uow, sale);
                    Assert.False(invoice.FiscalDocumentGenerated);
                    Assert.Null(invoice.FiscalDocumentNumber);
                    Assert.Contains(invoice.logEntries, l => l.type == InvoiceLog.LogEntryType.letError && l.message.Contains("Usuario o clave incorrectos"));
                }
            }
        }

        [Fact]
        public void PanamaSiteckAuthorisesTheSaleAndStoresItsNumberCufeAndQr()
        {
            using (var siteck = FiscalServices())
            using (WindowsTimeZones())
            {
                var s = Settings.system;
                s.setSetting(SettingKeys.skSystemFiscalInterfaceSettingsGenerator, "PanamaGeneratingService");
                s.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckEnabled, "true");
                // Fiscal numbering is off, so the number expected below is built from the
                // invoice's own id.
                s.setSetting(SettingKeys.skSystemFiscalInterfaceUseFiscalNumbering, "false");
                s.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckURL, "http://127.0.0.1:" + siteck.Port + "/siteck/");
                s.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckAmbiente, "pruebas");
                s.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckUsuario, User);
                s.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckContrasena, Password);
                s.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckRUC, "155596713-2-2015");
                s.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckDV, "59");
                s.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckEmpresa, "Tienda S.A.");
                s.setSetting(SettingKeys.skSystemFiscalInterfacePanamaSiteckSucursal, "0001");
                var sale = PaidSale("F", 100m, "8-123-456");
                // This is the only test that also gives the customer a tax type, fiscal code 02.
                CompleteSale(sale, "01", "5410", taxTypeFiscalCode: "02");

                var result = Generate(sale, Guid.Empty);
                Assert.True(result.DocumentGenerated, result.ErrorMessage ?? "(no message)");
                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = Load(uow, sale);
                    Assert.True(invoice.FiscalDocumentGenerated);
                    // Invoice id 42 must give 0000000042.
                    Assert.Equal(invoice.id.ToString("0000000000"), invoice.FiscalDocumentNumber);
                    // The object id must start with FE01 and contain that number followed by 001.
                    Assert.Matches("^FE01[0-9A-Z-]+" + invoice.FiscalDocumentNumber + "001", invoice.FiscalDocumentObjectId);
                    // The QR data must carry the same object id after chFE=.
                    Assert.Contains("chFE=" + invoice.FiscalDocumentObjectId, invoice.QrCodeData);
                    Assert.NotNull(uow.Query<CharmInvoiceFiscalDocument>().Single(d => d.FiscalNumber == invoice.FiscalDocumentNumber).Xml);
                }
            }
        }

        /// <summary>Facele's three addresses at the stand-in, fiscal numbering with series B001 (boletas) and F001 (facturas).</summary>
        private void PeruFaceleSettings(int port)
        {
            var s = Settings.system;
            // All three endpoints share this root on the given port, so either the common listener
            // or FaceleWithoutFiles can answer them.
            var root = "http://127.0.0.1:" + port + "/facele/";
            s.setSetting(SettingKeys.skSystemFiscalInterfaceSettingsGenerator, "PeruFaceleFiscalDocumentGeneratingService");
            s.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleAmbiente, "pruebas");
            s.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleDeclarar_dev, root + "declarar");
            s.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleConsultar_dev, root + "consultar");
            s.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleObtener_dev, root + "obtener");
            s.setSetting(SettingKeys.skSystemFiscalInterfacePeruFacelerucEmisor_dev, "20100066603");
            s.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleRazonSocial_dev, "Tienda S.A.C.");
            s.setSetting(SettingKeys.skSystemFiscalInterfacePeruFaceleformato_dev, "XML");
            // Fiscal numbering is on, so the folio comes from the BOL or FAC numbering rows
            // created below.
            s.setSetting(SettingKeys.skSystemFiscalInterfaceUseFiscalNumbering, "true");
            using (var uow = Session.BeginUnitOfWork())
            {
                // Each entry is CODE:PREFIX, so "BOL:B001" gives code BOL from Substring(0, 3) and
                // prefix B001 from Substring(4). A row is created only when its code is new.
                foreach (var series in new[] { "BOL:B001", "FAC:F001" })
                    if (!uow.Query<CharmInvoiceFiscalDocumentNumbering>().Any(n => n.Code == series.Substring(0, 3)))
                        new CharmInvoiceFiscalDocumentNumbering(uow) { Code = series.Substring(0, 3), Prefix = series.Substring(4), NextNumberToUse = 1, MaxNumberToUse = 99999999 };
                uow.CommitChanges();
            }
        }

        [Fact]
        public void PeruFaceleDeclaresTheBoletaAndAfterItsWaitStoresItsNumberHashAndFiles()
        {
            using (var facele = FiscalServices())
            {
                PeruFaceleSettings(facele.Port);
                var sale = PaidSale("B", 100m, "45678912");
                CompleteSale(sale, "1", "");

                var result = Generate(sale, Guid.Empty);
                Assert.True(result.DocumentGenerated, result.ErrorMessage ?? "(no message)");
                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = Load(uow, sale);
                    Assert.True(invoice.FiscalDocumentGenerated);
                    // The series comes from the BOL numbering. The object id must be 44 characters
                    // long, and the row must be posted with its XML stored.
                    Assert.Matches(@"^B001-\d+$", invoice.FiscalDocumentNumber);
                    Assert.Equal(44, invoice.FiscalDocumentObjectId.Length);
                    var doc = uow.Query<CharmInvoiceFiscalDocument>().Single(d => d.FiscalNumber == invoice.FiscalDocumentNumber);
                    Assert.True(doc.IsPosted);
                    Assert.NotNull(doc.Xml);
                }
            }
        }

        [Fact]
        public void PeruFaceleRefusingAFacturaForABuyerWithoutRucLeavesTheInvoiceWithoutANumberAndTheErrorLogged()
        {
            using (var facele = FiscalServices())
            {
                PeruFaceleSettings(facele.Port);
                // The buyer is the same but the class is F. The test expects the refusal saying a
                // factura's buyer must identify with a RUC, since this buyer is given document
                // type 1.
                var sale = PaidSale("F", 30m, "45678912");
                CompleteSale(sale, "1", "");

                var result = Generate(sale, Guid.Empty);
                Assert.False(result.DocumentGenerated);
                Assert.Contains("debe identificarse con su RUC", result.ErrorMessage);
                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = Load(uow, sale);
                    Assert.Null(invoice.FiscalDocumentNumber);
                    // The refusal is stored on the fiscal row's ErrorMessage, and the row is found
                    // through its Invoice reference.
                    Assert.Contains("debe identificarse con su RUC", uow.Query<CharmInvoiceFiscalDocument>().Single(d => d.Invoice.id == invoice.id).ErrorMessage);
                }
            }
        }

        [Fact]
        public void PeruFaceleRetriesAFacturaReturnOnItsReservedNumberAsACreditNote()
        {
            using (var facele = FiscalServices())
            {
                PeruFaceleSettings(facele.Port);
                var sale = PaidSale("FC", 100m, "45678912");
                CompleteSale(sale, "1", "");
                using (var uow = Session.BeginUnitOfWork())
                {
                    // a return of another store's factura, whose first attempt already reserved its number
                    var invoice = Load(uow, sale);
                    invoice.invoiceType = Invoice.InvoiceType.Return;
                    invoice.isOtherStoreReturn = true;
                    // The return refers to factura F001-5 of another store.
                    invoice.refOtherStoreInvoiceNumber = "F001-5";
                    // The reserved number FC017 is expected back as FC01-7, with FC01 as the
                    // series and 7 as the number, so the job must reuse it instead of drawing a
                    // new one.
                    invoice.tempFiscalDocumentNumber = "FC017";
                    uow.CommitChanges();
                }

                var result = Generate(sale, Guid.Empty);
                Assert.True(result.DocumentGenerated, result.ErrorMessage ?? "(no message)");
                using (var uow = Session.BeginUnitOfWork())
                    Assert.Equal("FC01-7", Load(uow, sale).FiscalDocumentNumber);
            }
        }

        [Fact]
        public void PeruFaceleDeclaresASaleWithItsDiscountAfterAReturnOnTheSameService()
        {
            using (var facele = FiscalServices())
            {
                PeruFaceleSettings(facele.Port);
                // The return starts as an ordinary paid sale in class MC, without CompleteSale,
                // and is turned into a return only below.
                var manualReturn = PaidSale("MC", 10m, "45678912");
                var sale = PaidSale("B", 100m, "45678912");
                CompleteSale(sale, "1", "");
                using (var uow = Session.BeginUnitOfWork())
                {
                    Load(uow, manualReturn).invoiceType = Invoice.InvoiceType.Return;
                    var line = Load(uow, sale).details.Single();
                    // A fixed discount of 10 is put on the sale's single line.
                    line.discountType = InvoiceDetail.DiscountType.Fixed;
                    line.discountAmount = 10m;
                    uow.CommitChanges();
                }

                // one service for both, as the web-site sales download keeps it for its batch
                var service = ServiceLocator.Resolve<IFiscalDocumentGeneratingService>();
                // The service is called directly, bypassing the queue: first the return, then the
                // sale, both on one instance. The sale's sent data must still contain a descuento
                // element.
                Assert.True(service.GenerateFiscalDocumentForInvoice(new FiscalDocumentGenerationRequestParameters { InvoiceGid = manualReturn }, new FiscalDocumentGenerationStatus()).DocumentGenerated);
                var result = service.GenerateFiscalDocumentForInvoice(new FiscalDocumentGenerationRequestParameters { InvoiceGid = sale }, new FiscalDocumentGenerationStatus());
                Assert.True(result.DocumentGenerated, result.ErrorMessage ?? "(no message)");
                using (var uow = Session.BeginUnitOfWork())
                    Assert.Contains("<descuento codigo=", uow.Query<CharmInvoiceFiscalDocument>().Single(d => d.InvoiceGid == sale).DataSent);
            }
        }

        /// <summary>
        /// A Facele at 127.0.0.1:port whose query finds the document accepted (estadoSUNAT 3, with the
        /// description if one is given) and whose file fetch answers an empty body; declarations are
        /// refused and counted in declared[0].
        /// </summary>
        private static HttpListener FaceleWithoutFiles(int port, string descripcion, int[] declared)
        {
            // Serves the three endpoints by hand so each answer is fixed.
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/facele/");
            listener.Start();
            // The loop runs on a background thread so it cannot keep the process alive. GetContext
            // throws once the listener is disposed at the end of the caller's using, and that ends
            // the loop.
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext c;
                    try { c = listener.GetContext(); } catch (Exception) { return; }
                    var path = c.Request.Url.AbsolutePath;
                    // consultar answers estado 2 with one record whose estadoSUNAT is 3, adding
                    // descripcionSUNAT when descripcion is not null. declarar answers estado 1,
                    // "ya fue informado". Any other path, such as the file fetch, gets an empty
                    // body.
                    var body = path.EndsWith("consultar")
                        ? "{\"return\":{\"respuesta\":{\"estado\":\"2\"},\"registros\":[{\"estadoSUNAT\":\"3\"" + (descripcion == null ? "" : ",\"descripcionSUNAT\":\"" + descripcion + "\"") + "}]}}"
                        : path.EndsWith("declarar") ? "{\"return\":{\"respuesta\":{\"estado\":\"1\",\"descripcion\":\"ya fue informado\"}}}" : "";
                    // declared is an array so that the test holds a reference to the counter this
                    // thread increments.
                    if (path.EndsWith("declarar")) declared[0]++;
                    var bytes = Encoding.UTF8.GetBytes(body);
                    c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    c.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [Fact]
        public void PeruFaceleDoesNotDeclareAgainAnAcceptedDocumentWhoseFilesDidNotComeBack()
        {
            var port = FreePort();
            var declared = new int[1];
            using (FaceleWithoutFiles(port, "El comprobante ha sido aceptado", declared))
            {
                PeruFaceleSettings(port);
                var sale = PaidSale("B", 20m, "45678912");
                CompleteSale(sale, "1", "");

                var result = Generate(sale, Guid.Empty);
                // Zero declarations means the job queried first, found the document accepted and
                // did not declare it again. The query's description is expected in the error
                // message.
                Assert.Equal(0, declared[0]);
                Assert.Contains("ha sido aceptado", result.ErrorMessage);
            }
        }

        [Fact]
        public void PeruFaceleReportsAnErrorWhenTheProviderNeitherConfirmsTheDocumentNorSaysWhy()
        {
            var port = FreePort();
            using (FaceleWithoutFiles(port, null, new int[1]))
            {
                PeruFaceleSettings(port);
                var sale = PaidSale("B", 20m, "45678912");
                CompleteSale(sale, "1", "");

                var result = Generate(sale, Guid.Empty);
                // Without a description the query gives no confirmation or reason, so the job must
                // fail.
                Assert.False(result.DocumentGenerated);
            }
        }

        [Fact]
        public void PeruFaceleDeclaresTheCustomersAccentedNameUnchanged()
        {
            using (var facele = FiscalServices())
            {
                PeruFaceleSettings(facele.Port);
                var sale = PaidSale("B", 100m, "45678912");
                CompleteSale(sale, "1", "");
                using (var uow = Session.BeginUnitOfWork())
                {
                    // Only the last name changes, to one with non-ASCII letters.
                    Load(uow, sale).customer.lastName = "Núñez";
                    uow.CommitChanges();
                }

                // it went out as "N??ez" where the system code page is not UTF-8 (Windows, Mono without a UTF-8 locale)
                Assert.True(Generate(sale, Guid.Empty).DocumentGenerated);
                using (var uow = Session.BeginUnitOfWork())
                {
                    // Xml holds the ASCII bytes of Base64 text, which decodes to UTF-8 XML. The
                    // name element must contain the first and last name unchanged.
                    var xml = uow.Query<CharmInvoiceFiscalDocument>().Single(d => d.InvoiceGid == sale).Xml;
                    Assert.Contains("<nombre>Ana Núñez</nombre>", Encoding.UTF8.GetString(Convert.FromBase64String(Encoding.ASCII.GetString(xml))));
                }
            }
        }

        private void ColombiaClarisaSettings(int port, string password)
        {
            var s = Settings.system;
            var root = "http://127.0.0.1:" + port + "/clarisa/";
            s.setSetting(SettingKeys.skSystemFiscalInterfaceSettingsGenerator, "ClarisaFiscalDocumentGeneratingService");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAAmbiente, "pruebas");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAUsuario_Dev, User);
            s.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAContrasena_Dev, password);
            s.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAURLLogin_Dev, root + "login");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAURLFactura_Dev, root + "factura");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAURLNC_Dev, root + "nc");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAEstado_Dev, root + "estado");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUANIT_Dev, "900123456");
            // The QR setting ends in documentkey=, so FiscalDocumentNumberConcatenated is expected
            // to end with that text followed by the CUFE.
            s.setSetting(SettingKeys.skSystemFiscalInterfaceColombiaRUAQR_Dev, "https://catalogo-vpfe-hab.dian.gov.co/document/searchqr?documentkey=");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceUseFiscalNumbering, "false");
            // Fiscal numbering is off and the document is dated today.
            s.setSetting(SettingKeys.skSystemFiscalInterfaceUseTodayDate, "true");
            using (var uow = Session.BeginUnitOfWork())
            {
                // SETP becomes the INV prefix, so the stored numbers look like SETP1.
                InvoiceNumbering(uow, "SETP");
                // Class FE carries its own 19% tax table, not marked default, alongside the
                // default 10% row that PaidSale creates.
                if (!uow.Query<InvoiceClass>().Any(c => c.Code == "FE"))
                    new InvoiceClass(uow) { Code = "FE", Name = "Factura electronica", TaxTable = new TaxTable(uow) { Description = "IVA 19", rate = 0.19m, Active = true } };
                uow.CommitChanges();
            }
        }

        [Fact]
        public void ColombiaClarisaLogsInFilesTheInvoiceAndStoresItsNumberAndCufe()
        {
            using (var clarisa = FiscalServices())
            using (WindowsTimeZones())
            {
                ColombiaClarisaSettings(clarisa.Port, Password);
                var sale = PaidSale("FE", 100m, "1020304050");
                CompleteSale(sale, "13", "");

                var result = Generate(sale, Guid.Empty);
                Assert.True(result.DocumentGenerated, result.ErrorMessage ?? "(no message)");
                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = Load(uow, sale);
                    Assert.True(invoice.FiscalDocumentGenerated);
                    Assert.Matches(@"^SETP\d+$", invoice.FiscalDocumentNumber);
                    // The CUFE must be exactly 96 lowercase hex characters.
                    Assert.Matches("^[0-9a-f]{96}$", invoice.FiscalDocumentObjectId);
                    Assert.EndsWith("documentkey=" + invoice.FiscalDocumentObjectId, invoice.FiscalDocumentNumberConcatenated);
                }
            }
        }

        [Fact]
        public void ColombiaClarisaFilesThreeInvoicesInARowInOneRun()
        {
            using (var clarisa = FiscalServices())
            using (WindowsTimeZones())
            {
                ColombiaClarisaSettings(clarisa.Port, Password);
                var numbers = new System.Collections.Generic.List<string>();
                foreach (var price in new[] { 10m, 20m, 30m })
                {
                    var sale = PaidSale("FE", price, "1020304050");
                    CompleteSale(sale, "13", "");
                    var result = Generate(sale, Guid.Empty);
                    Assert.True(result.DocumentGenerated, result.ErrorMessage ?? "(no message)");
                    using (var uow = Session.BeginUnitOfWork())
                        numbers.Add(Load(uow, sale).FiscalDocumentNumber);
                }
                // Every sale must get a non-null SETP number, and all three must be different.
                Assert.Equal(3, numbers.Distinct().Count(n => n != null && n.StartsWith("SETP")));
            }
        }

        /// <summary>A taxed line after a gift card line is sent with the invoice's VAT, which its amounts include.</summary>
        [Fact]
        public void ColombiaClarisaFilesATaxedLineThatFollowsAGiftCardLine()
        {
            using (var clarisa = FiscalServices())
            using (WindowsTimeZones())
            {
                ColombiaClarisaSettings(clarisa.Port, Password);
                var sale = PaidSale("FE", 100m, "1020304050");
                CompleteSale(sale, "13", "");
                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = Load(uow, sale);
                    var line = invoice.details.Single();
                    // A second line copies the first line's product, location and prices. The
                    // first line then becomes a gift-card line, so the taxed line comes after it.
                    new InvoiceDetail(uow) { Invoice = invoice, product = line.product, location = line.location, qty = 1, listPrice = line.listPrice, price = line.price, total = line.total };
                    line.GiftCertificateNumber = "GC-1";
                    uow.CommitChanges();
                }

                var result = Generate(sale, Guid.Empty);
                Assert.True(result.DocumentGenerated, result.ErrorMessage ?? "(no message)");
            }
        }

        [Fact]
        public void ColombiaClarisaRefusingTheLoginLeavesTheInvoiceWithoutANumberAndTheErrorLogged()
        {
            using (var clarisa = FiscalServices())
            using (WindowsTimeZones())
            {
                ColombiaClarisaSettings(clarisa.Port, "otra-clave");
                var sale = PaidSale("FE", 20m, "1020304050");
                CompleteSale(sale, "13", "");

                var result = Generate(sale, Guid.Empty);
                Assert.False(result.DocumentGenerated);
                Assert.Contains("Token inválido o vencido", result.ErrorMessage);
                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = Load(uow, sale);
                    Assert.Null(invoice.FiscalDocumentNumber);
                    Assert.Contains(invoice.logEntries, l => l.type == InvoiceLog.LogEntryType.letError && l.message.Contains("Token inválido o vencido"));
                }
            }
        }

        /// <summary>
        /// The stamping proxy takes its address from 017's application settings (the program's
        /// .config, applicationSettings section); the test sets the test-environment address there.
        /// </summary>
        private static void GenesisTestAddress(string url)
        {
            // Reflection finds the business assembly's Properties.Settings type by name and reads
            // its static Default instance.
            var settings = typeof(Galtefen.JSMS.Business.Constants.SettingKeys).Assembly.GetType("Galtefen.JSMS.Business.Properties.Settings");
            var instance = (System.Configuration.ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null);
            // The indexer sets the value in memory only, not in the .config file, and it stays set
            // for the rest of the process.
            instance["Galtefen_JSMS_Business_UltraGenesis_dev_ApplicationServices"] = url;
        }

        [Fact]
        public void MexicoUltraGenesisStampsTheSaleAndStoresItsFolioUuidXmlAndPdf()
        {
            using (var genesis = FiscalServices())
            using (WindowsTimeZones())
            {
                GenesisTestAddress("http://127.0.0.1:" + genesis.Port + "/genesis/");
                // The provider is selected before UltraGenesisSettings stores the account and the
                // A- numbering.
                Settings.system.setSetting(SettingKeys.skSystemFiscalInterfaceSettingsGenerator, "UltraGenesisFiscalDocumentGeneratingService");
                var folder = UltraGenesisSettings();
                var sale = PaidSale("T", 100m, "XAXX010101000");
                CompleteSale(sale, "PG", "");

                var result = Generate(sale, Guid.Empty);
                Assert.True(result.DocumentGenerated, result.ErrorMessage ?? "(no message)");
                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = Load(uow, sale);
                    Assert.Matches(@"^A-\d+$", invoice.FiscalDocumentNumber);
                    // The object id must be an uppercase GUID whose third group starts with 4 and
                    // whose fourth starts with 8.
                    Assert.Matches("^[0-9A-F]{8}-[0-9A-F]{4}-4[0-9A-F]{3}-8[0-9A-F]{3}-[0-9A-F]{12}$", invoice.FiscalDocumentObjectId);
                    // The stored XML must contain that same object id.
                    var doc = uow.Query<CharmInvoiceFiscalDocument>().Single(d => d.FiscalNumber == invoice.FiscalDocumentNumber);
                    Assert.Contains(invoice.FiscalDocumentObjectId, System.Text.Encoding.UTF8.GetString(doc.Xml));
                    // The PDF is looked for under the local date of the assertion, as folder +
                    // yyyyMMdd + "-" + folio + ".pdf".
                    Assert.True(System.IO.File.Exists(folder + DateTime.Now.ToString("yyyyMMdd") + "-" + invoice.FiscalDocumentNumber + ".pdf"));
                }
            }
        }

        /// <summary>JDM has no service to call: its documents are TXT files left in a folder (a setting) that JDM's agent takes.</summary>
        [Fact]
        public void PeruJdmWritesTheBoletaFileAndStoresItsNumberFromTheInvoiceNumber()
        {
            // No listener is started, because this provider only writes a file into the configured
            // folder.
            Settings.system.setSetting(SettingKeys.skSystemFiscalInterfaceSettingsGenerator, "PeruFiscalDocumentGeneratingService");
            var folder = PeruJdmSettings();
            var sale = PaidSale("B", 100m, "45678912");
            CompleteSale(sale, "1", "");

            var result = Generate(sale, Guid.Empty);
            Assert.True(result.DocumentGenerated, result.ErrorMessage ?? "(no message)");
            using (var uow = Session.BeginUnitOfWork())
            {
                var invoice = Load(uow, sale);
                // Invoice B001-42 must give 0000000042: the part after the dash, padded to 10
                // digits.
                Assert.Equal(invoice.invoiceNumber.Split('-')[1].PadLeft(10, '0'), invoice.FiscalDocumentNumber);
                // The path is the folder, then the RUC setting 20100066603 and branch 0001 joined
                // as 201000666030001, then the number. The file must contain the buyer id.
                Assert.StartsWith(folder + "201000666030001" + invoice.FiscalDocumentNumber, invoice.FiscalDocumentObjectId);
                Assert.Contains("45678912", System.IO.File.ReadAllText(invoice.FiscalDocumentObjectId));
            }
        }

        /// <summary>The JDM mall job (charmc jdm, the server's schedule) writes each posted document not yet reported.</summary>
        [Fact]
        public void PeruJdmMallJobWritesTheBoletaPastADocumentItCannotWrite()
        {
            // Only the issuer settings and class B are needed here; no generator is selected
            // because the mall job is run directly.
            PeruJdmSettings();
            // first a sale of a class JDM has no document type for, then a boleta
            var other = PaidSale("T", 50m);
            var sale = PaidSale("B", 100m, "45678912");
            CompleteSale(sale, "1", "");
            using (var uow = Session.BeginUnitOfWork())
            {
                // Both sales get a posted, not-yet-reported fiscal row by hand, the first of them
                // for a class-T sale with no customer. The job must handle the row it cannot write
                // without skipping the boleta.
                foreach (var gid in new[] { other, sale })
                    new CharmInvoiceFiscalDocument(uow) { InvoiceGid = gid, IsPosted = true, IsReportedToMall = false };
                uow.CommitChanges();
            }

            // The mall interface is resolved from the service locator and run once.
            ServiceLocator.Resolve<Galtefen.JSMS.Business.Services.InterfacesExternal.JDM_Peru.JDMInterface>().RunInterface();

            using (var uow = Session.BeginUnitOfWork())
            {
                // The row it cannot write keeps an error message, while the boleta is marked
                // reported and its file contains the buyer id.
                Assert.NotNull(uow.Query<CharmInvoiceFiscalDocument>().Single(d => d.InvoiceGid == other).ErrorMessage);
                Assert.True(uow.Query<CharmInvoiceFiscalDocument>().Single(d => d.InvoiceGid == sale).IsReportedToMall);
                Assert.Contains("45678912", System.IO.File.ReadAllText(Load(uow, sale).FiscalDocumentObjectId));
            }
        }
    }
}
