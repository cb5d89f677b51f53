using System;
using System.IO;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Model.Interface.Big;
using Galtefen.JSMS.Business.Model.Interface.Clutch;
using Galtefen.JSMS.Business.Model.Store;
using Xunit;

namespace Charm.Tests.Cli
{
    /// <summary>charmc's mall and loyalty interfaces (clutch, uyu_sales) on a store laid out by <see cref="Charmc"/>.</summary>
    public class MallInterfacesTests : IDisposable
    {
        /// <summary>
        /// A new store per test instance, removed in Dispose.
        /// </summary>
        private readonly Charmc _charmc = new Charmc();

        public void Dispose() => _charmc.Dispose();

        /// <summary>
        /// pairs alternates key and value: ("a", "1", "b", "2") makes two settings.
        /// </summary>
        private void Settings(UnitOfWork uow, params string[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2)
                new SystemSetting(uow) { setting = pairs[i], value = pairs[i + 1] };
        }

        /// <summary>
        /// With nothing at 127.0.0.1:22 the upload fails at the connection; what matters is that it is
        /// reached: the files just written are found by the names the generator hands on.
        /// </summary>
        [Fact]
        public void ClutchWritesItsFilesAndTakesThemToTheSftpUpload()
        {
            using (var uow = _charmc.Open())
            {
                Settings(uow, SettingKeys.skSystemInternationalStoreId, "UY-TIENDA1");
                new ClutchInterfaceSettings(uow) { Enabled = true, RunFrequencyDays = 1, SftpSite = "127.0.0.1", SftpUser = "clutch", SftpPassword = "clave" };
                uow.CommitChanges();
            }
            // The output folder is created under the working folder before the run.
            Directory.CreateDirectory(Path.Combine(_charmc.WorkFolder, "C:", "charm", "interfaces", "clutch"));

            var result = _charmc.Run(null, "clutch");

            var files = Directory.GetFiles(Path.Combine(_charmc.WorkFolder, "C:", "charm", "interfaces", "clutch")).Select(Path.GetFileName).ToList();
            // Generated file names start with the file kind and the international store id.
            Assert.Contains(files, f => f.StartsWith("user-UY-TIENDA1-"));
            Assert.Contains(files, f => f.StartsWith("transaction-UY-TIENDA1-"));
            Assert.DoesNotContain("File not found", result.Output);
            // An error from the SSH library in the output shows that the upload was reached after
            // the files were found.
            Assert.Contains("Renci.SshNet", result.Output);
        }

        /// <summary>On a store in a comma-decimal culture a sale's row keeps the header's columns.</summary>
        [Fact]
        public void ClutchWritesATransactionRowWithTheHeadersColumnsOnACommaDecimalStore()
        {
            using (var uow = _charmc.Open())
            {
                // es-UY is the comma-decimal culture this test needs.
                Settings(uow, SettingKeys.skSystemInternationalStoreId, "UY-TIENDA1", SettingKeys.skLanguage, "es-UY");
                new ClutchInterfaceSettings(uow) { Enabled = true, RunFrequencyDays = 1, SftpSite = "127.0.0.1", SftpUser = "clutch", SftpPassword = "clave" };
                var sale = new Invoice(uow) { invoiceNumber = "C-1", invoiceType = Invoice.InvoiceType.Sale, state = Invoice.InvoiceState.Fulfilled, fulfilledDate = DateTime.Today.AddDays(-1).AddHours(12), total = 10.5m };
                uow.CommitChanges();
                uow.Query<InvoicePayment>().Any();
                // A posted payment of method 1 for the sale's whole total of 10.5.
                uow.ExecuteNonQuery("INSERT INTO InvoicePayment (gid, InvoiceId, amount, posted, method) VALUES (@p0, @p1, @p2, 1, 1)",
                    new[] { "p0", "p1", "p2" }, new object[] { Guid.NewGuid().ToString(), sale.id, sale.total });
            }
            var folder = Path.Combine(_charmc.WorkFolder, "C:", "charm", "interfaces", "clutch");
            Directory.CreateDirectory(folder);

            var result = _charmc.Run(null, "clutch");

            var lines = File.ReadAllLines(Directory.GetFiles(folder, "transaction-*").Single());
            // A header line and one sale row.
            Assert.True(lines.Length == 2, result.ToString());
            Assert.Equal(lines[0].Split(',').Length, lines[1].Split(',').Length);
            // The amount is written as 10.50 with a point, even under the comma-decimal language.
            Assert.EndsWith(",0.00,UY,,,,,Cash;10.50,", lines[1]);
        }

        /// <summary>A customer whose last name holds a comma gets it as one quoted field of the customer file.</summary>
        [Fact]
        public void ClutchQuotesACustomerNameThatHoldsAComma()
        {
            using (var uow = _charmc.Open())
            {
                Settings(uow, SettingKeys.skSystemInternationalStoreId, "UY-TIENDA1");
                new ClutchInterfaceSettings(uow) { Enabled = true, RunFrequencyDays = 1, SftpSite = "127.0.0.1", SftpUser = "clutch", SftpPassword = "clave" };
                var customer = new Customer(uow) { firstName = "John", lastName = "Smith, Jr.", email = "john@example.com" };
                uow.CommitChanges();
                // changed yesterday, a day the run reports
                uow.ExecuteNonQuery("UPDATE Customer SET modifiedTime = @p0 WHERE id = @p1", new[] { "p0", "p1" }, new object[] { DateTime.Today.AddDays(-1).AddHours(12), customer.id });
            }
            var folder = Path.Combine(_charmc.WorkFolder, "C:", "charm", "interfaces", "clutch");
            Directory.CreateDirectory(folder);

            var result = _charmc.Run(null, "clutch");

            // A single user file is written, holding a header and one customer.
            var lines = File.ReadAllLines(Directory.GetFiles(folder, "user-*").Single());
            Assert.True(lines.Length == 2, result.ToString());
            // The last name containing a comma is written as one quoted field.
            Assert.Contains(",John,\"Smith, Jr.\",,,,,,,,john@example.com,", lines[1]);
        }

        /// <summary>A supplier whose name holds a slash still gets its BIG sales and inventory files.</summary>
        [Fact]
        public void BigWritesTheFilesOfASupplierWhoseNameHoldsASlash()
        {
            using (var uow = _charmc.Open())
            {
                new BigInterfaceSettings(uow) { Enabled = true, RunFrequencyDays = 1, SftpSite = "127.0.0.1", SftpUser = "big", SftpPassword = "clave" };
                // A vendor name containing a slash, with BIG reporting turned on.
                new ProductVendor(uow) { name = "Smith/Jones", SendDataToBig = true };
                uow.CommitChanges();
            }
            var folder = Path.Combine(_charmc.WorkFolder, "C:", "charm", "interfaces", "big");
            Directory.CreateDirectory(folder);

            var result = _charmc.Run(null, "big");

            var files = Directory.GetFiles(folder).Select(Path.GetFileName).ToList();
            // The slash shows up as a hyphen in both file names.
            Assert.True(files.Any(f => f.StartsWith("BIG-Sales-Smith-Jones-")) && files.Any(f => f.StartsWith("BIG-Inventory-Smith-Jones-")), result.ToString());
        }

        /// <summary>The first BIG run reports the closed days up to yesterday: a sale fulfilled today waits for the next run.</summary>
        [Fact]
        public void BigSendsOnlyTheSalesOfTheDaysItReports()
        {
            using (var uow = _charmc.Open())
            {
                new BigInterfaceSettings(uow) { Enabled = true, RunFrequencyDays = 1, SftpSite = "127.0.0.1", SftpUser = "big", SftpPassword = "clave" };
                var gems = new ProductVendor(uow) { name = "Gems", SendDataToBig = true };
                // B-1 was fulfilled at noon yesterday, inside the days reported.
                var yesterday = new Invoice(uow) { invoiceNumber = "B-1", invoiceType = Invoice.InvoiceType.Sale, state = Invoice.InvoiceState.Fulfilled, fulfilledDate = DateTime.Today.AddDays(-1).AddHours(12) };
                // B-2 was fulfilled at the start of today, which is not yet a closed day.
                var today = new Invoice(uow) { invoiceNumber = "B-2", invoiceType = Invoice.InvoiceType.Sale, state = Invoice.InvoiceState.Fulfilled, fulfilledDate = DateTime.Today };
                uow.CommitChanges();
                // the product and lines as the screens leave them (saved here they want the tax calculator)
                uow.Query<Product>().Any();
                uow.Query<InvoiceDetail>().Any();
                // The product belongs to the Gems vendor, so its lines go into that vendor's sales
                // file.
                uow.ExecuteNonQuery("INSERT INTO Product (styleNumber, Active, vendor) VALUES ('RING-1', 1, @p0)", new[] { "p0" }, new object[] { gems.id });
                foreach (var sale in new[] { yesterday, today })
                    uow.ExecuteNonQuery("INSERT INTO InvoiceDetail (gid, qty, listPrice, productId, invoiceId) VALUES (@p0, 1, 100, (SELECT MAX(id) FROM Product), @p1)",
                        new[] { "p0", "p1" }, new object[] { Guid.NewGuid().ToString(), sale.id });
            }
            var folder = Path.Combine(_charmc.WorkFolder, "C:", "charm", "interfaces", "big");
            Directory.CreateDirectory(folder);

            var result = _charmc.Run(null, "big");

            var sales = File.ReadAllText(Directory.GetFiles(folder, "BIG-Sales-Gems-*").Single());
            // On failure, the message holds the sales file and the run's output.
            Assert.True(sales.Contains("\"B-1\"") && !sales.Contains("\"B-2\""), sales + result);
        }

        /// <summary>Two posted e-tickets declared to the mall stand-in: each gets its answer logged and the sale marked reported.</summary>
        [Fact]
        public void UyuSalesSendDeclaresThePostedSalesToThePuntaCarretasService()
        {
            // The listener takes a free port and the same user and password that the settings
            // below give charmc.
            using (var mall = new FiscalServices.FiscalServicesListener(FreePort(), "tienda01", "clave-01"))
            {
                var ids = new int[2];
                using (var uow = _charmc.Open())
                {
                    // Turns the mall interface on and points its URL at the local listener.
                    Settings(uow, SettingKeys.skSystemPuntaCarretasUruguayHabilitado, "True",
                        SettingKeys.skSystemPuntaCarretasUruguayURL, "http://127.0.0.1:" + mall.Port + "/puntacarretas/",
                        SettingKeys.skSystemPuntaCarretasUruguayUsuariows, "tienda01", SettingKeys.skSystemPuntaCarretasUruguayPassws, "clave-01",
                        SettingKeys.skSystemPuntaCarretasUruguayRUC, "214844360018", SettingKeys.skSystemPuntaCarretasUruguayCodigoEmpresa, "TIENDA",
                        SettingKeys.skSystemPuntaCarretasUruguayNumeroContrato, "1234", SettingKeys.skSystemPuntaCarretasUruguayCodigoCanal, "01",
                        SettingKeys.skSystemPuntaCarretasUruguayRubro, "VESTIMENTA");
                    var cash = new TenderType(uow) { Code = "EF", Title = "Efectivo", Active = true };
                    var ticket = new InvoiceClass(uow) { Code = "T", Name = "e-Ticket" };
                    var customer = new Customer(uow) { firstName = "Ana", lastName = "Lopez", ClientId = "12345672" };
                    uow.CommitChanges();
                    for (int n = 0; n < 2; n++)
                    {
                        // Sale n+1 has total 122 × (n+1) and tax 22 × (n+1), so 122/22 and 244/44.
                        // Both were fulfilled an hour ago, inside the date range the command is
                        // given.
                        var sale = new Invoice(uow) { invoiceNumber = "T-" + (n + 1), invoiceType = Invoice.InvoiceType.Sale, state = Invoice.InvoiceState.Fulfilled, fulfilledDate = DateTime.Now.AddHours(-1),
                            FiscalDocumentGenerated = true, Class = ticket, total = 122m * (n + 1), tax = 22m * (n + 1) };
                        uow.CommitChanges();
                        // its customer as the sale screen leaves it (setting it here would recalculate the sale's totals)
                        uow.ExecuteNonQuery("UPDATE Invoice SET customer = @p0 WHERE id = @p1", new[] { "p0", "p1" }, new object[] { customer.id, sale.id });
                        // A posted fiscal document dated like its sale.
                        new CharmInvoiceFiscalDocument(uow) { Invoice = sale, FiscalNumber = "A-" + (n + 1), DateGenerated = DateTime.Now.AddHours(-1), IsPosted = true };
                        uow.CommitChanges();
                        // its payment as the payments wizard leaves it (an InvoicePayment saved here wants the whole sale)
                        uow.Query<InvoicePayment>().Any();
                        uow.ExecuteNonQuery("INSERT INTO InvoicePayment (gid, InvoiceId, tenderTypeId, amount) VALUES (@p0, @p1, @p2, @p3)",
                            new[] { "p0", "p1", "p2", "p3" }, new object[] { Guid.NewGuid().ToString(), sale.id, cash.id, sale.total });
                        ids[n] = sale.id;
                    }
                }

                // Dates are passed as yyyy-MM-dd, from yesterday to tomorrow.
                var result = _charmc.Run(null, "uyu_sales", "send", "--fromDate=" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), "--toDate=" + DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"));

                Assert.True(result.ExitCode == 0, result.ToString());
                using (var uow = _charmc.Open())
                {
                    foreach (var id in ids)
                    {
                        Assert.True(uow.Query<Invoice>().Single(i => i.id == id).IsReportedToMall, result.Output);
                        var log = uow.Query<InvoiceMallReportingLog>().Single(l => l.invoiceid == id);
                        // A failing state shows the logged message.
                        Assert.True(log.state == 0, log.message);
                        // Each sale has exactly one log row, with state 0 and message "Aceptada".
                        Assert.Equal("Aceptada", log.message);
                    }
                }
                // The listener received exactly the two sales.
                Assert.Equal(2, mall.PuntaCarretasSales.Count);
            }
        }

        /// <summary>
        /// Binds port 0 to get a free loopback port, then releases it for the listener.
        /// </summary>
        private static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            var port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
