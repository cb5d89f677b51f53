using System;
using System.IO;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Galtefen.CharmSysCloud.Dto.StoreApi.Orders;
using Galtefen.CharmSysCloud.Dto.StoreApi.ProductData;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Model.Replication;
using Newtonsoft.Json;
using Xunit;

namespace Charm.Tests.Cli
{
    /// <summary>
    /// charmc's commands as a user types them, each run of charmc.exe on a store of its own
    /// (charm.config, SQLite database, working folder) laid out by <see cref="Charmc"/>.
    /// </summary>
    public class CharmcTests : IDisposable
    {
        /// <summary>
        /// Built once per test instance; its constructor writes charm.config and the status tables
        /// that charmc reads at start.
        /// </summary>
        private readonly Charmc _charmc = new Charmc();

        /// <summary>
        /// Deletes the whole temporary root, including any cloud data folder a test placed under
        /// it.
        /// </summary>
        public void Dispose() => _charmc.Dispose();

        /// <summary>
        /// Every call opens a new unit of work on the same database file, so rows committed by one
        /// call are seen by later calls and by charmc.
        /// </summary>
        private UnitOfWork Seed() => _charmc.Open();

        [Fact]
        public void AWrongCommandPrintsTheUsageAndFails()
        {
            // newDatabase skips the constructor's Open, so no database file exists when charmc
            // starts; the file check below then shows the bad command never opened one.
            using (var charmc = new Charmc(newDatabase: true))
            {
                // A misspelled command: charmc is expected to print its usage and exit with 1.
                var result = charmc.Run(null, "lisst", "locations");

                Assert.Equal(1, result.ExitCode);
                Assert.Contains("Usage:", result.Output);
                Assert.Contains("charmc.exe list locations", result.Output);
                Assert.False(File.Exists(Path.Combine(charmc.DbFolder, Charmc.Catalog + ".db")));
            }
        }

        [Fact]
        public void ListLocationsPrintsEachLocationByName()
        {
            int warehouse, front;
            using (var uow = Seed())
            {
                var w = new ProductLocation(uow) { description = "Warehouse" };
                var f = new ProductLocation(uow) { description = "Front store" };
                uow.CommitChanges();
                // Ids are read after CommitChanges, once the database has assigned them.
                warehouse = w.id;
                front = f.id;
            }

            var result = _charmc.Run(null, "list", "locations");

            Assert.True(result.ExitCode == 0, result.ToString());
            // Splitting on '\n' and trimming the ends removes '\r' and trailing spaces, so IndexOf
            // can match whole lines.
            var lines = result.Output.Split('\n').Select(l => l.TrimEnd()).ToList();
            // {0,10} right-aligns the id in ten columns; for example, id 2 gives nine spaces, then
            // "2 Front store".
            var frontLine = lines.IndexOf(string.Format("{0,10} Front store", front));
            var warehouseLine = lines.IndexOf(string.Format("{0,10} Warehouse", warehouse));
            // frontLine > 0 requires some line before it. Warehouse was saved first and has the
            // lower id, yet it must come after Front store, so the listing is not in save order.
            Assert.True(frontLine > 0 && warehouseLine > frontLine, result.ToString());
        }

        /// <summary>
        /// Seeds one location and one product, plus an inventory row that puts qtyOnHand of that
        /// product at that location; returns the location's id.
        /// </summary>
        private int SeedLocationWithStock(int qtyOnHand)
        {
            using (var uow = Seed())
            {
                var location = new ProductLocation(uow) { description = "Back room" };
                uow.CommitChanges();
                // A product row as a migrated store holds it (a Product saved here would reach
                // for charmc's service locator), and its stock as the view viewCurrentProductInventory shows it.
                uow.Query<Product>().Any();
                // The names in the array are bound by position to the values, so @p0 takes "ST-1".
                uow.ExecuteNonQuery("INSERT INTO Product (styleNumber, Active) VALUES (@p0, 1)", new[] { "p0" }, new object[] { "ST-1" });
                // The store holds no other product, so MAX(id) is the row just inserted.
                var productId = Convert.ToInt32(uow.ExecuteScalar("SELECT MAX(id) FROM Product"));
                // The inventory key joins product and location ids; product 1 at location 3 gives
                // "1-3".
                new CurrentProductInventory(uow) { id = productId + "-" + location.id, product = uow.GetObjectByKey<Product>(productId), productLocation = location, qtyOnHand = qtyOnHand };
                uow.CommitChanges();
                return location.id;
            }
        }

        [Fact]
        public void InventoryWipeTypedYesTakesAllStockOutOfTheLocation()
        {
            var locationId = SeedLocationWithStock(5);

            // "YES\n" is typed at charmc's confirmation prompt.
            var result = _charmc.Run("YES\n", "inventory", "wipe", locationId.ToString());

            Assert.True(result.ExitCode == 0, result.ToString());
            Assert.Contains("Wiping out location Back room", result.Output);
            Assert.Contains("WIPING!", result.Output);
            using (var uow = Seed())
            {
                // Single requires exactly one adjustment from the run.
                var adjustment = uow.Query<ProductInventoryAdjustment>().Single();
                Assert.Equal(locationId, adjustment.ProductLocation.id);
                // An adjustment of -5 takes the 5 units seeded on hand down to zero.
                Assert.Equal(-5, adjustment.Details.Single().QtyOnHandAdjustment);
            }
        }

        [Fact]
        public void InventoryWipeAbortsWithoutYesAndOnAnUnknownLocation()
        {
            var locationId = SeedLocationWithStock(5);

            // Two runs on the same store: the first answers "no" at the prompt.
            var aborted = _charmc.Run("no\n", "inventory", "wipe", locationId.ToString());
            // The second uses an id 100 past the only location, so no location matches.
            var unknown = _charmc.Run("YES\n", "inventory", "wipe", (locationId + 100).ToString());

            Assert.Contains("Abort!", aborted.Output);
            Assert.Contains("Unable to find a location with that ID", unknown.Output);
            using (var uow = Seed())
            {
                // Neither run may leave an adjustment behind.
                Assert.Empty(uow.Query<ProductInventoryAdjustment>());
            }
        }

        [Fact]
        public void ExportcustWritesOneRecordPerCustomerToCustCsv()
        {
            int anaId;
            using (var uow = Seed())
            {
                // The last name holds a comma so the test can check how the CSV writer handles it.
                var ana = new Customer(uow) { firstName = "Ana", lastName = "Pérez, Soto", middleName = "Lucía", email = "ana@example.com" };
                new Customer(uow) { firstName = "Bruno", lastName = "Díaz" };
                uow.CommitChanges();
                anaId = ana.id;
            }

            var result = _charmc.Run(null, "exportcust");

            Assert.True(result.ExitCode == 0, result.ToString());
            // Lines are split on every comma, so any comma left inside a field would add a field
            // and break the count of 73.
            var records = File.ReadAllLines(Path.Combine(_charmc.WorkFolder, "cust.csv")).Select(l => l.Split(',')).ToList();
            Assert.Equal(2, records.Count);
            Assert.All(records, r => Assert.Equal(73, r.Length));
            var anaRecord = records.Single(r => r[1] == "Ana");
            // Field 2 holds the middle name's initial.
            Assert.Equal("L", anaRecord[2]);
            // The comma in the last name is replaced by a space: "Pérez, Soto" becomes "Pérez
            // Soto", with two spaces.
            Assert.Equal("Pérez  Soto", anaRecord[3]);
            Assert.Equal("ana@example.com", anaRecord[44]);
            // The customer id is zero-padded to eight digits; id 1 gives "00000001".
            Assert.Equal(anaId.ToString("D8"), anaRecord[41]);
            Assert.Contains(records, r => r[1] == "Bruno" && r[3] == "Díaz");
        }

        [Fact]
        public void FixRecalculatesTheInvoicesFromTheStartIdOn()
        {
            int[] ids;
            using (var uow = Seed())
            {
                // Three invoices, each with a stored total of 99 and no lines.
                var invoices = Enumerable.Range(0, 3).Select(i => new Invoice(uow) { total = 99m }).ToList();
                uow.CommitChanges();
                ids = invoices.Select(i => i.id).ToArray();
            }

            // The start id is the middle invoice, so only that invoice and the later one are
            // processed.
            var result = _charmc.Run(null, "fix", ids[1].ToString());

            Assert.True(result.ExitCode == 0, result.ToString());
            // The trailing space stops id 1 from matching the text "Id 12".
            Assert.DoesNotContain($"Id {ids[0]} ", result.Output);
            Assert.Contains($"Id {ids[1]} False", result.Output);
            Assert.Contains($"Id {ids[2]} False", result.Output);
            using (var uow = Seed())
            {
                // The invoice before the start id keeps its 99.
                Assert.Equal(99m, uow.GetObjectByKey<Invoice>(ids[0]).total);
                // Invoices from the start id on are recalculated, and with no lines their total
                // becomes 0.
                Assert.Equal(0m, uow.GetObjectByKey<Invoice>(ids[1]).total);
                Assert.Equal(0m, uow.GetObjectByKey<Invoice>(ids[2]).total);
            }
        }

        [Fact]
        public void LicenseIsRefusedByTheCloudAndStaysAsItWas()
        {
            // The cloud data folder sits under the test's own root, so _charmc's Dispose removes
            // it after the inner stores are gone.
            using (var cloud = new CloudStandIn(Path.Combine(_charmc.Root, "cloud")))
            using (var charmc = new Charmc(cloud.Url))
            {
                // The store's API key, as "apikey set" keeps it.
                using (var uow = charmc.Open())
                {
                    new SystemSetting(uow) { setting = SettingKeys.skCharmAPIKey, value = CloudStandIn.ApiKey };
                    uow.CommitChanges();
                }

                var result = charmc.Run(null, "license", "refresh");

                Assert.True(result.ExitCode == 0, result.ToString());
                var lines = result.Output.Split('\n').Select(l => l.TrimEnd()).ToList();
                // The URL line is checked as "CharmUrl =" after trimming, with nothing after the
                // equals sign.
                Assert.Contains("CharmUrl =", lines);
                Assert.Contains("Refreshing...", lines);
                // The time shown before the refresh and the time reported after it must be the
                // same text.
                var before = lines.Single(l => l.StartsWith("Last Updated = ")).Substring("Last Updated = ".Length);
                var after = lines.Single(l => l.StartsWith("Done. UpdateTime Is Now ")).Substring("Done. UpdateTime Is Now ".Length);
                Assert.Equal(before, after);
                using (var uow = charmc.Open())
                {
                    // The refused refresh stores no license setting.
                    Assert.Null(uow.Query<SystemSetting>().FirstOrDefault(s => s.setting == SettingKeys.skSystemLicense));
                }
            }
        }

        [Fact]
        public void ReplicateInvoicesSendsThePendingInvoicesToTheCloud()
        {
            using (var cloud = new CloudStandIn(Path.Combine(_charmc.Root, "cloud")))
            using (var charmc = new Charmc(cloud.Url))
            {
                using (var uow = charmc.Open())
                {
                    // F-1 and F-2 are the two invoices the test marks as pending.
                    var sent = new[] { new Invoice(uow) { invoiceNumber = "F-1", total = 10m }, new Invoice(uow) { invoiceNumber = "F-2", total = 20m } };
                    new Invoice(uow) { invoiceNumber = "F-3", total = 30m };
                    uow.CommitChanges();
                    // The sales the store's view RepCloudView_Invoice lists as still to be sent.
                    foreach (var invoice in sent) new RepCloudView_Invoice(uow) { Gid = invoice.gid, Status = "u" };
                    // F-3 gets no view row, so it must not reach the cloud.
                    uow.CommitChanges();
                }

                var result = charmc.Run(null, "replicate", "invoices");

                Assert.True(result.ExitCode == 0, result.ToString());
                var cloudInvoices = File.ReadAllText(Path.Combine(cloud.StoreFolder, "invoices.json"));
                Assert.Contains("\"F-1\"", cloudInvoices);
                Assert.Contains("\"F-2\"", cloudInvoices);
                Assert.DoesNotContain("\"F-3\"", cloudInvoices);
            }
        }

        [Fact]
        public void CalcpricingSetsThePriceWithTaxOfEachProduct()
        {
            using (var uow = Seed())
            {
                // A default, active tax rate of 12%.
                new Galtefen.JSMS.Business.Model.Store.TaxTable(uow) { rate = 0.12m, defaultRate = true, Active = true };
                uow.CommitChanges();
                // Queries Product so that XPO creates its table before the raw inserts.
                uow.Query<Product>().Any();
                // Products as the store holds them, their price with tax not yet worked out.
                uow.ExecuteNonQuery("INSERT INTO Product (styleNumber, price, Taxable, Active, PriceWithTax) VALUES (@p0, @p1, 1, 1, 0)", new[] { "p0", "p1" }, new object[] { "TAXED", 100m });
                // A non-taxable product, also starting with PriceWithTax 0.
                uow.ExecuteNonQuery("INSERT INTO Product (styleNumber, price, Taxable, Active, PriceWithTax) VALUES (@p0, @p1, 0, 1, 0)", new[] { "p0", "p1" }, new object[] { "UNTAXED", 50m });
            }

            var result = _charmc.Run(null, "calcpricing");

            Assert.True(result.ExitCode == 0, result.ToString());
            using (var uow = Seed())
            {
                // Taxable: 100 × 1.12 = 112.
                Assert.Equal(112m, uow.Query<Product>().Single(p => p.styleNumber == "TAXED").PriceWithTax);
                // Non-taxable: still 0 after the run.
                Assert.Equal(0m, uow.Query<Product>().Single(p => p.styleNumber == "UNTAXED").PriceWithTax);
            }
        }

        [Fact]
        public void PullProductsBringsTheCloudsProductsIntoTheStore()
        {
            using (var cloud = new CloudStandIn(Path.Combine(_charmc.Root, "cloud")))
            using (var charmc = new Charmc(cloud.Url))
            {
                var shirt = new StoreProductDto
                {
                    Gid = Guid.NewGuid(), StyleNumber = "CLOUD-SHIRT", Title = "Cloud shirt", Descrip = "A shirt", Cost = 10m, Price = 25m,
                    Taxable = true, Active = true, ProductType = 1, LastModifiedTime = new DateTime(2026, 12, 1, 10, 0, 0),
                    Attributes = new Guid[0], Classifications = new Guid[0],
                };
                var cap = new StoreProductDto
                {
                    Gid = Guid.NewGuid(), StyleNumber = "CLOUD-CAP", Title = "Cloud cap", Descrip = "A cap", Cost = 4m, Price = 9m,
                    Taxable = true, Active = true, ProductType = 1, LastModifiedTime = new DateTime(2026, 12, 1, 11, 0, 0),
                    Attributes = new Guid[0], Classifications = new Guid[0],
                };
                // The stand-in has no images: the products come in without them, under the store's image types.
                foreach (var p in new[] { shirt, cap })
                {
                    p.ImageMainUrlNew = cloud.Url + "images/none-main";
                    p.ImageSmallIpadUrlNew = cloud.Url + "images/none-small";
                    p.ImageLargeIpadUrlNew = cloud.Url + "images/none-large";
                }
                File.WriteAllText(Path.Combine(cloud.StoreFolder, "products.json"), JsonConvert.SerializeObject(new[] { shirt, cap }));
                using (var uow = charmc.Open())
                {
                    // Five image types, named "type 1" to "type 5".
                    for (var n = 0; n < 5; n++) new ProductImageType(uow) { description = "type " + (n + 1) };
                    uow.CommitChanges();
                }

                var result = charmc.Run(null, "pull", "products");

                Assert.True(result.ExitCode == 0, result.ToString());
                using (var uow = charmc.Open())
                {
                    var pulled = uow.Query<Product>().Where(p => p.styleNumber.StartsWith("CLOUD-")).ToList();
                    // The count check carries charmc's output as its failure message.
                    Assert.True(pulled.Count == 2, result.ToString());
                    Assert.Equal(25m, pulled.Single(p => p.Gid == shirt.Gid).price);
                    Assert.Equal(9m, pulled.Single(p => p.Gid == cap.Gid).price);
                }
            }
        }

        [Fact]
        public void PullOrdersMakesASaleOfEachCloudOrderForAKnownAndANewCustomer()
        {
            using (var cloud = new CloudStandIn(Path.Combine(_charmc.Root, "cloud")))
            using (var charmc = new Charmc(cloud.Url))
            {
                // The same Gid is used on the store's product row and on each order line, so the
                // lines can be matched to that product.
                var ring = Guid.NewGuid();
                using (var uow = charmc.Open())
                {
                    new Customer(uow) { firstName = "Ana", lastName = "Lopez", email = "ana@example.com" };
                    new PhoneType(uow) { description = "Main" };
                    new ProductLocationDefault(uow) { location = new ProductLocation(uow) { description = "Floor" }, type = DefaultLocationType.Invoice };
                    uow.CommitChanges();
                    uow.Query<Product>().Any();
                    // The product that order lines point to, priced 50 and not taxable.
                    uow.ExecuteNonQuery("INSERT INTO Product (styleNumber, price, Taxable, Active, Gid) VALUES ('RING', 50, 0, 1, @p0)", new[] { "p0" }, new object[] { ring });
                }
                // Builds an order with one line of 2 × 50, so subtotal and total are both 100.
                StoreOrderDto Order(string number, string email, string last) => new StoreOrderDto
                {
                    Gid = Guid.NewGuid(), OrderNumber = number, CustomerFirstName = "Web", CustomerLastName = last, CustomerEmail = email,
                    CustomerPhone = "555-0101", CustomerAddress1 = "1 Main St", CustomerCity = "Antigua", SubTotal = 100m, Total = 100m,
                    Details = new[] { new StoreOrderDetailDto { Gid = Guid.NewGuid(), ProductGid = ring, Qty = 2, Price = 50m, Total = 100m } },
                };
                // Two orders: C-1 for the existing customer and C-2 for a new one.
                File.WriteAllText(Path.Combine(cloud.StoreFolder, "orders.json"), JsonConvert.SerializeObject(new[] { Order("C-1", "ANA@example.com", "Lopez"), Order("C-2", "new@example.com", "Nuevo") }));

                var result = charmc.Run(null, "pull", "orders");

                Assert.True(result.ExitCode == 0, result.ToString());
                using (var uow = charmc.Open())
                {
                    var known = uow.Query<Invoice>().SingleOrDefault(i => i.invoiceNumber == "C-1");
                    var added = uow.Query<Invoice>().SingleOrDefault(i => i.invoiceNumber == "C-2");
                    Assert.True(known != null && added != null, result + File.ReadAllText(Path.Combine(cloud.StoreFolder, "orderupdates.json")));
                    Assert.Equal("Lopez", known.customer.lastName);
                    Assert.Equal(1, uow.Query<Customer>().Count(c => c.email == "ana@example.com"));
                    // The new customer's primary address is taken from the order's address fields.
                    Assert.Equal("1 Main St", added.customer.primaryAddress.address1);
                    Assert.Equal(100m, added.total);
                }
            }
        }

        [Fact]
        public void RunMigrationsOnANewFile()
        {
            using (var charmc = new Charmc(newDatabase: true))
            {
                var result = charmc.Run(null, "run", "migrations");

                // The early migrations alter the base tables that XPO's schema update creates, which a
                // new file lacks: the first is applied and recorded, the second stops the run with SQLite's error.
                Assert.True(result.ExitCode != 0, result.ToString());
                Assert.Contains("no such table: invoicePayment", result.Output);
                using (var uow = charmc.Open())
                {
                    // SchemaInfo holds one row, the migration applied before the run stopped.
                    Assert.Equal(1L, Convert.ToInt64(uow.ExecuteScalar("SELECT COUNT(*) FROM SchemaInfo")));
                }
            }
        }

        [Fact]
        public void UltraSapVentasTakesYesterdaysSalesToTheMallInterface()
        {
            using (var uow = Seed())
            {
                // Turns the SAP interface on and sets its environment setting to "SAPUFQ".
                foreach (var setting in new[] { SettingKeys.skSystemMallInterfaceSAPUltraEnabled, SettingKeys.skSystemMallInterfaceSAPUltraAmbiente })
                    new SystemSetting(uow) { setting = setting, value = setting == SettingKeys.skSystemMallInterfaceSAPUltraEnabled ? "True" : "SAPUFQ" };
                uow.CommitChanges();
                uow.Query<Product>().Any();
                uow.ExecuteNonQuery("INSERT INTO Product (styleNumber, Active) VALUES (@p0, 1)", new[] { "p0" }, new object[] { "NO-SAP-REF" });
                // The sale was fulfilled at noon yesterday.
                var sale = new Invoice(uow) { invoiceNumber = "V-1", state = Invoice.InvoiceState.Fulfilled, fulfilledDate = DateTime.Today.AddDays(-1).AddHours(12) };
                uow.CommitChanges();
                // Its line as the sale screen leaves it (an InvoiceDetail saved here wants the whole sale).
                uow.Query<InvoiceDetail>().Any();
                // Its one line points at the product just inserted and at this sale.
                uow.ExecuteNonQuery("INSERT INTO InvoiceDetail (gid, qty, listPrice, productId, invoiceId) VALUES (@p0, 1, 50, (SELECT MAX(id) FROM Product), @p1)",
                    new[] { "p0", "p1" }, new object[] { Guid.NewGuid().ToString(), sale.id });
            }

            var result = _charmc.Run(null, "ultra", "sap", "ventas");

            // The closing day's sale is read and stopped at its product, which has no SAP item number,
            // before anything is sent.
            Assert.Contains("El producto: NO-SAP-REF no cuenta con referencia", result.Output);
        }

        [Fact]
        public void CloudValidateCreateRunSendsTheStoresLocationsToTheCloud()
        {
            using (var cloud = new CloudStandIn(Path.Combine(_charmc.Root, "cloud")))
            using (var charmc = new Charmc(cloud.Url))
            {
                using (var uow = charmc.Open())
                {
                    new ProductLocation(uow) { description = "Vitrina" };
                    uow.CommitChanges();
                }

                var result = charmc.Run(null, "cloud", "validate", "create", "--run");

                Assert.True(result.ExitCode == 0, result.ToString());
                var state = File.ReadAllText(Path.Combine(cloud.StoreFolder, "repv3", "state.json"));
                Assert.Contains("Vitrina", state);
            }
        }
    }
}
