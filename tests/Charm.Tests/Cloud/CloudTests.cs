using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Amazon.S3;
using Amazon.S3.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Charm.Tests.Business;
using CloudApi;
using Galtefen.Charm.Configuration;
using Galtefen.CharmSysCloud.Dto.StoreApi.ProductData;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.TrafficCounter;
using Galtefen.JSMS.Business.Services.CharmSysCloud;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Licensing;
using Galtefen.JSMS.Business.Services.S3Sharing;
using Galtefen.JSMS.Business.Services.ShopperTrak;
using Galtefen.JSMS.Business.Services.MultiCurrency;
using Galtefen.JSMS.Business.Services.Store;
using Galtefen.JSMS.Business.Model.MultiCurrency;
using Galtefen.JSMS.Business.Model.Replication;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Services.InterfacesExternal.IRSA_Arg;
using Galtefen.JSMS.Business.Services.Couch;
using Galtefen.JSMS.Business.Services.Couch.PartitionedProductSync;
using Galtefen.CharmSysCloud.Client;
using Xunit;

namespace Charm.Tests.Cloud
{
    /// <summary>
    /// The cloud stand-in (stubs/CloudApi) on a free port of 127.0.0.1 with its own data folder and
    /// one store account; charm.config's cloud section points the store at it, as an install's does.
    /// </summary>
    public sealed class CloudStandIn : IDisposable
    {
        /// <summary>
        /// The same key is written into stores.json and into the store configuration, which is how
        /// a request from the store is matched to the store account with Id 1.
        /// </summary>
        public const string ApiKey = "key-store-1";
        public readonly CloudApiServer Server;
        /// <summary>
        /// Each instance gets its own folder under the temp path, named with a fresh Guid, so two
        /// servers never share data files.
        /// </summary>
        public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "charm-cloud-" + Guid.NewGuid().ToString("N"));
        public string StoreFolder => Path.Combine(DataFolder, "store-1");

        public CloudStandIn()
        {
            // Creating the store folder also creates DataFolder, so stores.json can be written
            // next to it.
            Directory.CreateDirectory(StoreFolder);
            File.WriteAllText(Path.Combine(DataFolder, "stores.json"),
                "[{\"ApiKey\": \"" + ApiKey + "\", \"Id\": 1, \"Name\": \"Centro\", \"Code\": \"S1\", \"Gid\": \"" + Guid.NewGuid() + "\"}]");
            // The port comes from FreePort, which releases it just before the server binds it.
            Server = new CloudApiServer(CloudTests.FreePort(), DataFolder);
            Server.Start();
            // This configuration object is shared by every resolved service, so from here on every
            // cloud call in the process goes to this server's BaseUrl, and a new ComputerGuid is
            // used for each instance.
            var config = CharmConfigurationService.Shared.Config;
            config.ApiKey = ApiKey;
            config.ComputerGuid = Guid.NewGuid();
            config.CharmCloud.CharmCloudUrl = Server.BaseUrl;
        }

        /// <summary>
        /// Tests put products.json or pricelist.json here as JSON before they call the service that
        /// pulls that data for the store.
        /// </summary>
        public void Write(string name, object data) =>
            File.WriteAllText(Path.Combine(StoreFolder, name), JsonConvert.SerializeObject(data));

        /// <summary>
        /// Only the server is disposed; the configuration keeps pointing at its URL until the next
        /// CloudStandIn sets it again.
        /// </summary>
        public void Dispose() => Server.Dispose();
    }

    /// <summary>
    /// In xUnit, classes in the same named collection share the fixture and do not run in parallel,
    /// which matters here because the tests rewrite the same system settings and the same shared
    /// configuration.
    /// </summary>
    [Collection("Business")]
    public class CloudTests
    {
        private readonly BusinessFixture _fixture;

        public CloudTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// This session belongs to the fixture, so data committed in one test is still there in the
        /// next; the setup code therefore checks for a row before adding it.
        /// </summary>
        private AppSession Session => _fixture.AppState.systemSession;

        /// <summary>
        /// Binding to port 0 makes the OS choose a free port, which is read back from the endpoint.
        /// The listener is stopped before returning so that the caller can bind the same port.
        /// </summary>
        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void TheLicenceRefreshIsRefusedAndTheLicenceStaysEmpty()
        {
            using (new CloudStandIn())
            {
                var licensing = ServiceLocator.Resolve<ILicensingManager>();
                // The server has no licence for this store, so after the refresh the licence is
                // either null or has every sync feature off; a null licence passes both asserts.
                licensing.RefreshFromCloud();
                var licence = licensing.License;
                Assert.True(licence == null || !(licence.WebSync || licence.InventorySync || licence.SalesSync || licence.CustomerOrders));
                // An Info value starting with "CSC-" would mean a licence had been taken from the
                // cloud, so Info must be null or must not start that way.
                Assert.True(licence == null || licence.Info == null || !licence.Info.StartsWith("CSC-"));
            }
        }

        [Fact]
        public void ProductsAndThePriceListArePulledFromTheCloudIntoTheStore()
        {
            using (var cloud = new CloudStandIn())
            {
                // The style number is padded with spaces on purpose; the pull trims it, as the
                // "CLOUD-SHIRT" assert shows. Cloud ProductType 1 arrives as ProductType.Stock.
                var shirt = new StoreProductDto
                {
                    Gid = Guid.NewGuid(), StyleNumber = " CLOUD-SHIRT ", Title = "Cloud shirt", Descrip = "A shirt made in the cloud",
                    Cost = 10m, Price = 25m, Taxable = true, Active = true, ProductType = 1, LastModifiedTime = new DateTime(2026, 12, 1, 10, 0, 0),
                    Attributes = new Guid[0], Classifications = new Guid[0],
                };
                // ProductType 2 with an empty GroupOptionName checks that the pull fills in the
                // default option name.
                var group = new StoreProductDto
                {
                    Gid = Guid.NewGuid(), StyleNumber = "CLOUD-GROUP", Title = "Cloud group", Descrip = "", Price = 30m, Active = true,
                    ProductType = 2, GroupOptionName = "", LastModifiedTime = new DateTime(2026, 12, 1, 11, 0, 0),
                    Attributes = new Guid[0], Classifications = new Guid[0],
                };
                // the images come from the stand-in, which has none: the products come in without them
                foreach (var p in new[] { shirt, group })
                {
                    // The URLs point at image paths on the same server, so the image downloads
                    // fail locally and the products are still saved.
                    p.ImageMainUrlNew = cloud.Server.BaseUrl + "images/none-main";
                    p.ImageSmallIpadUrlNew = cloud.Server.BaseUrl + "images/none-small";
                    p.ImageLargeIpadUrlNew = cloud.Server.BaseUrl + "images/none-large";
                }
                // Both products go in a single array, the whole list the pull reads for the store.
                cloud.Write("products.json", new[] { shirt, group });

                // the image types the products' images are kept under (main 1, iPad small 3 and large 5)
                using (var uow = Session.BeginUnitOfWork())
                {
                    // Types are added only up to five rows. With two rows already present, the
                    // loop adds "type 3", "type 4" and "type 5", so ids 1, 3 and 5 exist whatever
                    // earlier tests created.
                    for (var n = uow.Query<ProductImageType>().Count(); n < 5; n++)
                        new ProductImageType(uow) { description = "type " + (n + 1) };
                    uow.CommitChanges();
                }
                var sync = ServiceLocator.Resolve<ProductSyncService>();
                // Wait with a timeout returns false rather than throwing when time runs out, so a
                // slow pull shows up as the asserts below failing.
                sync.PullProducts(CancellationToken.None).Wait(TimeSpan.FromSeconds(60));

                using (var uow = Session.BeginUnitOfWork())
                {
                    var pulled = uow.Query<Product>().FirstOrDefault(p => p.Gid == shirt.Gid);
                    Assert.NotNull(pulled);
                    Assert.Equal("CLOUD-SHIRT", pulled.styleNumber);
                    Assert.Equal(25m, pulled.price);
                    Assert.Equal(ProductType.Stock, pulled.productType);
                    // The cloud's LastModifiedTime is kept as the product's CloudRevTime, which
                    // records which revision the store already holds.
                    Assert.Equal(shirt.LastModifiedTime, pulled.CloudRevTime);

                    // a cloud type 2 product needs a group option name: it gets the default one
                    var pulledGroup = uow.Query<Product>().First(p => p.Gid == group.Gid);
                    Assert.Equal(ProductType.Individual, pulledGroup.productType);
                    Assert.Equal("Option", pulledGroup.groupOptionName);
                }

                // the store's price list: the shirt's new price comes in, and the store keeps the list's revision
                var priceList = new Galtefen.Charm.Objects.DTO.Pulling.PriceLists.PriceListDto
                {
                    Name = "Winter", IsActive = true, Gid = Guid.NewGuid(), Rev = 3, RevTime = "2026-12-02T08:00:00",
                    Details = new[] { new Galtefen.Charm.Objects.DTO.Pulling.PriceLists.PriceListDetailDto { ProductGid = shirt.Gid, Cost = 11m, Price = 29m, SRP = 35m, Taxable = true } },
                };
                // The price list names the shirt by its Gid, so its detail replaces the price of
                // 25 pulled above with 29 and sets the suggested retail to 35.
                cloud.Write("pricelist.json", priceList);
                var pricing = ServiceLocator.Resolve<Galtefen.JSMS.Business.Services.CharmSysCloud.Pulling.PriceListPullingService>();
                // Result blocks until the pull has finished; a null result would mean no price
                // list was applied.
                Assert.NotNull(pricing.PullPriceListAndUpdatePricing(false).Result);
                using (var uow = Session.BeginUnitOfWork())
                {
                    var priced = uow.Query<Product>().Single(p => p.Gid == shirt.Gid);
                    Assert.Equal(29m, priced.price);
                    Assert.Equal(35m, priced.suggestedRetail);
                }
                // The status reports the list the store now holds, so its StoreGid and StoreRev
                // (3) must be those of the list that was written.
                var status = pricing.GetPriceListStatus().Result;
                Assert.Equal(priceList.Gid, status.StoreGid);
                Assert.Equal(3, status.StoreRev);
            }
        }

        [Fact]
        public void TheCountingDevicesFileIsImportedIntoTheDaysTraffic()
        {
            // The folder is under the fixture's directory, so its files live as long as the
            // fixture does.
            var folder = Path.Combine(_fixture.Dir, "shoppertrak-device");
            Directory.CreateDirectory(folder);
            // the device's lines: store, date, time ending the hour, enters, exits; another store's line is ignored
            File.WriteAllLines(Path.Combine(folder, "20261201.txt"), new[]
            {
                "SHOPPERTRAK,ST-1,0,20261201,110000,40,35,A",
                "SHOPPERTRAK,ST-1,0,20261201,120000,55,50,A",
                "SHOPPERTRAK,ST-2,0,20261201,120000,999,999,A",
            });
            // Interface type 1 selects the device-folder import, which the TypeTrack assert
            // confirms before the import runs.
            var settings = new SettingsCoordinator(Session);
            settings.system.setSetting(SettingKeys.skSystemShopperTrakLocalAddress, folder);
            // Only lines whose store field is ST-1 are counted, so the ST-2 line with 999 is left
            // out of the totals.
            settings.system.setSetting(SettingKeys.skSystemShopperTrakStoreId, "ST-1");
            settings.system.setSetting(SettingKeys.skSystemShopperTrakTypeInterface, 1);

            var import = ServiceLocator.Resolve<ShopperTrakLocalTrafficImportService>();
            Assert.Equal(eTypeTrack.DEVICE, import.TypeTrack());
            import.ImportForDay(new DateTime(2026, 12, 1), false);

            using (var uow = Session.BeginUnitOfWork())
            {
                var day = uow.Query<StoreDailyTrafficEntry>().Single(e => e.ReportDate == new DateTime(2026, 12, 1));
                // Enters add up over the hours of the day: 40 at 11:00 and 55 at 12:00 give 95;
                // exits of 35 and 50 give 85.
                Assert.Equal(95, day.TotalEnters);
                Assert.Equal(85, day.TotalExits);
                Assert.NotNull(day.LastImportFromDevice);
            }
        }

        [Fact]
        public void AFileImportKeepsTheHoursItCannotReadAndEndsOnABlankLine()
        {
            using (var uow = Session.BeginUnitOfWork())
            {
                // A device count of 30 enters and 30 exits is stored for hour 11 before the
                // import, so the test can check that an empty hour in the file does not erase it.
                new StoreDailyTrafficEntry(uow) { ReportDate = new DateTime(2026, 12, 2) }.UpdateDataFromDevice(11, 30, 30, DateTime.Now);
                uow.CommitChanges();
            }
            // store, hour, traffic: 11:00 has no count in the file, and the file ends with a blank line
            var file = Path.Combine(_fixture.Dir, "shoppertrak-file.txt");
            // The 11:00 line has an empty traffic field and the last line is blank; neither may
            // stop the 10:00 count from being read.
            File.WriteAllLines(file, new[] { "ST-1\t2026-12-02 10:00\t120", "ST-1\t2026-12-02 11:00\t", "" });

            // The meaning of the numeric and boolean arguments is not visible here; the test needs
            // only that the import finishes without throwing.
            ServiceLocator.Resolve<ShopperTrakFileImportService>().ImportFromFile(file, 1, 2, true);

            using (var uow = Session.BeginUnitOfWork())
                Assert.Equal(150, uow.Query<StoreDailyTrafficEntry>().Single(e => e.ReportDate == new DateTime(2026, 12, 2)).TotalExits);
        }

        [Fact]
        public void ABookSharedToTheBucketIsListedAndImportedBack()
        {
            // The port is chosen before moto starts so that the settings can be given its address
            // at once.
            var port = FreePort();
            var moto = StartMoto(port);
            var endpoint = $"http://127.0.0.1:{port}";
            // the system setting of the sharing bucket's address points the sharing service at the stand-in
            new SettingsCoordinator(Session).system.setSetting(SettingKeys.skS3SharingServiceUrl, endpoint);
            try
            {
                using (var s3 = new AmazonS3Client("test", "test", new AmazonS3Config { ServiceURL = endpoint, ForcePathStyle = true }))
                    s3.PutBucketAsync("charm.files.example").Wait(TimeSpan.FromSeconds(20));

                int bookId;
                using (var uow = Session.BeginUnitOfWork())
                {
                    var book = new Book(uow) { Code = "SHARE-1", description = "Shared book" };
                    // One sheet is added so that the import afterwards can be checked to bring
                    // sheets back along with the book.
                    book.CreateNewSheet("Cover", "The cover", 1, 0);
                    uow.CommitChanges();
                    bookId = book.id;
                }

                var sharing = ServiceLocator.Resolve<BookSharing>();
                sharing.ShareBook(bookId, "share-1.json").Wait(TimeSpan.FromSeconds(30));
                var listed = sharing.ListBooks().Result.ToList();
                // The shared file is listed under the books/ prefix, even though ShareBook was
                // given only the bare name.
                Assert.Contains(listed, f => f.Key == "books/share-1.json");

                // the same code is there: brought in again only when overwriting
                var refused = Assert.Throws<AggregateException>(() => sharing.ImportBook("share-1.json", false).Wait());
                Assert.Contains("--overwrite", refused.InnerException.Message);
                using (var uow = Session.BeginUnitOfWork())
                {
                    // Changing the description locally makes the overwrite visible: after the
                    // import it must read "Shared book" again.
                    uow.GetObjectByKey<Book>(bookId).description = "Changed here";
                    uow.CommitChanges();
                }
                // With overwrite set to true, the import replaces the book that has the same code
                // instead of refusing.
                sharing.ImportBook("share-1.json", true).Wait(TimeSpan.FromSeconds(30));
                using (var uow = Session.BeginUnitOfWork())
                {
                    var book = uow.Query<Book>().Single(b => b.Code == "SHARE-1");
                    Assert.Equal("Shared book", book.description);
                    Assert.Equal("Cover", book.Sheets.Single().Title);
                }
            }
            finally
            {
                // Kill throws InvalidOperationException when the process has already exited, which
                // is ignored; WaitForExit then gives the process up to five seconds to end.
                try { moto.Kill(); } catch (InvalidOperationException) { }
                moto.WaitForExit(5000);
            }
        }

        [Fact]
        public void ASaleIsReplicatedToTheCloudAndItsDayStatusMatchesTheStore()
        {
            using (var cloud = new CloudStandIn())
            {
                var invoice = PaidSale();

                var sync = ServiceLocator.Resolve<InvoiceSyncService>();
                // Replication is started for the single invoice, identified by its gid.
                sync.CloudUpdateInvoice(invoice.gid);

                using (var uow = Session.BeginUnitOfWork())
                {
                    // A successful send leaves one status row for the invoice, of type Invoice and
                    // with a replication time.
                    var status = uow.Query<RepCloudStatus>().Single(r => r.ItemGid == invoice.gid);
                    Assert.Equal(RepCloudStatus.ReplicationItemType.Invoice, status.ItemType);
                    Assert.NotNull(status.TimeReplicated);
                }

                // the validation's view of the cloud: the day's statuses carry the sale as the store has it
                var client = ServiceLocator.Resolve<CharmSysCloudClient>();
                // The day is looked up by the date part of fulfilledDate, which is the day the
                // cloud files the sale under.
                var day = client.StoreData.GetStatusForDay(invoice.fulfilledDate.Date).Result;
                var sent = Assert.Single(day.Statuses, st => st.Gid == invoice.gid);
                // The total and modified time must round-trip exactly, because the validation
                // compares these values with the store's own.
                Assert.Equal(invoice.total, sent.Total);
                Assert.Equal(invoice.modifiedTime, sent.ModifiedDateTime);
                Assert.Equal(6, sent.SchemaVersion);
            }
        }

        [Fact]
        public void TheIrsaMallInterfaceWritesTheDaysPostedSaleAndMarksItReported()
        {
            var invoice = PaidSale();
            Guid docGid;
            using (var uow = Session.BeginUnitOfWork())
            {
                var saved = uow.GetObjectByKey<Invoice>(invoice.id);
                // The class code "FacB" is what the interface writes as "B" in the sale line.
                saved.Class = new Galtefen.JSMS.Business.Model.Store.InvoiceClass(uow) { Code = "FacB" };
                saved.FiscalDocumentNumber = "3-125";
                // The document must be posted and not yet reported to be picked up; after the run
                // it must be marked as reported.
                var doc = new CharmInvoiceFiscalDocument(uow) { InvoiceGid = saved.gid, IsPosted = true, FiscalNumber = "3-125", IsReportedToMall = false };
                uow.CommitChanges();
                docGid = doc.Gid;
            }
            // A unique file name under the fixture's directory keeps an earlier run's lines out of
            // this run's results.
            var file = Path.Combine(_fixture.Dir, "irsa-" + Guid.NewGuid().ToString("N") + ".txt");
            var settings = new SettingsCoordinator(Session);
            settings.system.setSetting(SettingKeys.skSystemMallInterfaceIrsaEnabled, true);
            settings.system.setSetting(SettingKeys.skSystemMallInterfaceIrsaNumeroLocal, "L77");
            settings.system.setSetting(SettingKeys.skSystemMallInterfaceIrsaNumeroDePos, "4");
            settings.system.setSetting(SettingKeys.skSystemMallInterfaceIrsaNumeroContrato, "991");
            settings.system.setSetting(SettingKeys.skSystemMallInterfaceIrsaNombreDeArchivo, file);

            ServiceLocator.Resolve<IRSAInterface>().RunInterface();

            // Only lines carrying the fiscal number "3-125" are kept; in the file it appears as
            // "000300000125", the 3 padded to four digits and the 125 to eight.
            var lines = File.ReadAllLines(file).Where(l => l.Contains("000300000125")).ToList();
            // the sale: local, contract and POS, date and time, class B, the fiscal number, then its amounts
            var header = Assert.Single(lines, l => l.Contains("000040.00000004.00"));
            // Fields are padded to fixed widths: "L77" becomes ten characters, contract "991"
            // becomes "0000000991", and POS "4" becomes "04", followed by the sale's date and time
            // and the class letter.
            Assert.StartsWith("L77       0000000991" + "04" + invoice.fulfilledDate.ToString("yyyyMMddHHmmss") + "B", header);
            // and one line of its cash payment
            Assert.Single(lines, l => l != header);
            using (var uow = Session.BeginUnitOfWork())
                Assert.True(uow.Query<CharmInvoiceFiscalDocument>().Single(d => d.Gid == docGid).IsReportedToMall);
        }

        [Fact]
        public void TheIrsaMallInterfaceWritesToAFileNamedWithoutAFolder()
        {
            var invoice = PaidSale();
            using (var uow = Session.BeginUnitOfWork())
            {
                var saved = uow.GetObjectByKey<Invoice>(invoice.id);
                saved.Class = new Galtefen.JSMS.Business.Model.Store.InvoiceClass(uow) { Code = "FacB" };
                saved.FiscalDocumentNumber = "4-126";
                new CharmInvoiceFiscalDocument(uow) { InvoiceGid = saved.gid, IsPosted = true, FiscalNumber = "4-126", IsReportedToMall = false };
                uow.CommitChanges();
            }
            // A bare name, with no directory part, so the file's location depends on the current
            // directory.
            var file = "irsa-" + Guid.NewGuid().ToString("N") + ".txt";
            var settings = new SettingsCoordinator(Session);
            settings.system.setSetting(SettingKeys.skSystemMallInterfaceIrsaEnabled, true);
            settings.system.setSetting(SettingKeys.skSystemMallInterfaceIrsaNumeroLocal, "L77");
            settings.system.setSetting(SettingKeys.skSystemMallInterfaceIrsaNumeroDePos, "4");
            settings.system.setSetting(SettingKeys.skSystemMallInterfaceIrsaNumeroContrato, "991");
            settings.system.setSetting(SettingKeys.skSystemMallInterfaceIrsaNombreDeArchivo, file);

            // a bare file name is written in the current folder
            var current = Environment.CurrentDirectory;
            // The current directory is process-wide, so it is restored in finally even if the
            // interface throws.
            Environment.CurrentDirectory = _fixture.Dir;
            try { ServiceLocator.Resolve<IRSAInterface>().RunInterface(); }
            finally { Environment.CurrentDirectory = current; }

            // The fiscal number "4-126" is padded the same way as in the test above, giving
            // "000400000126".
            Assert.Contains(File.ReadAllLines(Path.Combine(_fixture.Dir, file)), l => l.Contains("000400000126"));
        }

        /// <summary>
        /// npm's pouchdb-server in memory as the CouchDB host (installed under /tmp/couch, or the folder
        /// CHARM_POUCHDB_DIR names): the store's product documents synced into it, then compacted.
        /// </summary>
        [Fact]
        public void ProductsAreSyncedToCouchDbPerVendorThenTheDatabaseIsCompacted()
        {
            // If the environment variable is not set, the default folder is used.
            var dir = Environment.GetEnvironmentVariable("CHARM_POUCHDB_DIR") ?? "/tmp/couch";
            var server = Path.Combine(dir, "node_modules", ".bin", "pouchdb-server");
            Assert.True(File.Exists(server), "pouchdb-server is needed as the CouchDB host: " + server);
            var port = FreePort();
            // --in-memory keeps every run's database empty, and the port is fixed up front so the
            // URL setting can name it.
            var couch = Process.Start(new ProcessStartInfo(server, $"--in-memory --host 127.0.0.1 --port {port} -n")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = dir });
            try
            {
                // The server is not usable until its port accepts connections; WaitForPort throws
                // a SocketException after 30 seconds.
                WaitForPort(port, TimeSpan.FromSeconds(30));
                // The database path "charmstore" is part of the URL setting that the couch
                // interface reads.
                new SettingsCoordinator(Session).system.setSetting(SettingKeys.skCharmSysCloudCouchURL, $"http://127.0.0.1:{port}/charmstore");
                int vendorId;
                using (var uow = Session.BeginUnitOfWork())
                {
                    var vendor = new ProductVendor(uow) { code = "CV", name = "Couch vendor" };
                    // Both products use the same vendor, so they are expected in that vendor's
                    // first document.
                    new Product(uow) { styleNumber = "COUCH-1", title = "Couch one", price = 12m, vendor = vendor, Active = true };
                    new Product(uow) { styleNumber = "COUCH-2", title = "Couch two", price = 14m, vendor = vendor, Active = true };
                    uow.CommitChanges();
                    vendorId = vendor.id;
                }

                var couchInterface = ServiceLocator.Resolve<ICouchInterface>();
                var sync = ServiceLocator.Resolve<PartitionedProductSyncService>();
                sync.SyncChangedProducts();

                // The document id is built from the vendor id, an empty string and 0; it has to
                // hold both style numbers, compared in sorted order.
                var doc = couchInterface.GetDocument<ProductsDocument>(ProductsDocument.GetId(vendorId, "", 0));
                Assert.NotNull(doc);
                Assert.Equal(new[] { "COUCH-1", "COUCH-2" }, doc.Products.Select(p => p.StyleNumber).OrderBy(n => n));
                // Stats view rows are keyed by an array whose first element is the vendor id; this
                // vendor's row must count a total of 2.
                var stats = couchInterface.GetPartitionProductsStatsView().Rows.Single(r => r["key"][0].Value<int>() == vendorId);
                Assert.Equal(2, stats["value"]["total"].Value<int>());

                // nothing changed: the vendor's stats agree and its document stays as it is
                sync.SyncChangedProducts();
                // The second sync finds nothing changed, so the document is not rewritten and its
                // revision stays the same.
                Assert.Equal(doc.Rev, couchInterface.GetDocument<ProductsDocument>(doc.Id).Rev);

                couchInterface.Compact();
            }
            finally
            {
                // The server is stopped whether or not the asserts passed, so its port and process
                // do not carry over into later tests.
                try { couch.Kill(); } catch (InvalidOperationException) { }
                couch.WaitForExit(5000);
            }
        }

        /// <summary>A sale of one product paid in cash, as the retail screen makes it (the store services' way).</summary>
        private Invoice PaidSale()
        {
            // The tax rate is set both as a system setting and as the default tax table's rate
            // (0.10), so the 40 sale carries 4 of tax.
            var settings = new SettingsCoordinator(Session);
            settings.system.setSetting("system.tax.percent", "0.10");
            int productId;
            using (var uow = Session.BeginUnitOfWork())
            {
                // Each lookup row is added only when it is missing, because the fixture's database
                // is shared and other tests call this too.
                if (!uow.Query<Galtefen.JSMS.Business.Model.Store.TaxTable>().Any(t => t.defaultRate))
                    new Galtefen.JSMS.Business.Model.Store.TaxTable(uow) { Description = "Sales tax", rate = 0.10m, defaultRate = true, Active = true };
                if (!uow.Query<TenderType>().Any(t => t.SystemPaymentType == Galtefen.Charm.Objects.Invoices.InvoicePayment.InvoicePaymentMethodType.cash))
                    new TenderType(uow) { Title = "Cash", Code = "CASH", SystemPaymentType = Galtefen.Charm.Objects.Invoices.InvoicePayment.InvoicePaymentMethodType.cash, Active = true };
                if (!uow.Query<ProductLocationDefault>().Any(d => d.type == DefaultLocationType.Invoice))
                    new ProductLocationDefault(uow) { location = new ProductLocation(uow) { description = "Floor" }, type = DefaultLocationType.Invoice };
                // Every call adds a new product, so each sale has its own product row.
                var product = new Product(uow) { styleNumber = "REPL-1", title = "Replicated", price = 40m, cost = 20m, Taxable = true };
                uow.CommitChanges();
                productId = product.id;
            }

            var im = new InvoiceManager(Session);
            im.createNew();
            im.invoice.AddSale(im.getProdById(productId));
            // Totals must be recalculated after the sale is added; otherwise the balance read
            // below would not include it.
            im.updateTotals();
            var ipm = im.getNewPaymentManager();
            ipm.invoicePayment.method = InvoicePayment.InvoicePaymentMethodType.cash;
            ipm.invoicePayment.type = InvoicePayment.InvoicePaymentType.payment;
            // Paying exactly the balance settles the invoice in full, so processCashPayment
            // completes the sale.
            ipm.invoicePayment.amount = im.invoice.balance;
            Assert.True(ipm.processCashPayment());
            // The invoice is read again in a new unit of work to return it as it was stored after
            // payment, with its id, gid, fulfilledDate and total.
            using (var uow = Session.BeginUnitOfWork())
                return uow.Query<Invoice>().Single(i => i.id == im.invoice.id);
        }

        [Fact]
        public void CurrenciesArePulledFromTheExchangeRateServiceAndExistingOnesKept()
        {
            // the exchange-rate service's currency list (code to name), served on 127.0.0.1
            var port = FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            // The thread answers exactly one request with a fixed two-currency JSON body and then
            // ends. It is a background thread so that it cannot keep the test process alive.
            var served = new Thread(() =>
            {
                try
                {
                    // GetContext blocks until a request arrives; closing the listener ends the
                    // wait with an HttpListenerException, which is caught.
                    var context = listener.GetContext();
                    var body = System.Text.Encoding.UTF8.GetBytes("{\"GTQ\": \"Guatemalan Quetzal\", \"USD\": \"United States Dollar\"}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
                catch (HttpListenerException) { }
            }) { IsBackground = true };
            served.Start();
            try
            {
                using (var uow = Session.BeginUnitOfWork())
                {
                    // A lower-case "usd" row with its own description is added when no "USD" row
                    // exists, to check that the download leaves it alone.
                    if (!uow.Query<Currency>().Any(c => c.Code == "USD"))
                        new Currency(uow) { Code = "usd", Descrip = "Dollar (ours)" };
                    uow.CommitChanges();
                }
                // Only the host and port matter for the listener; the path is accepted because the
                // prefix covers everything under the root.
                new SettingsCoordinator(Session).system.setSetting(SettingKeys.skCurrenciesUrl, $"http://127.0.0.1:{port}/currencies.json");

                ServiceLocator.Resolve<CurrencyTableUpdaterService>().DownloadCurrencies().Wait(TimeSpan.FromSeconds(30));

                using (var uow = Session.BeginUnitOfWork())
                {
                    // GTQ was not in the table, so it is added with the name from the service.
                    Assert.Equal("Guatemalan Quetzal", uow.Query<Currency>().Single(c => c.Code == "GTQ").Descrip);
                    // matched without regard to case and not overwritten
                    Assert.Equal("Dollar (ours)", uow.Query<Currency>().Single(c => c.Code.ToUpper() == "USD").Descrip);
                }
            }
            finally
            {
                // Closing the listener releases the port and ends the serving thread if it is
                // still waiting.
                listener.Close();
            }
        }

        /// <summary>moto's server, the S3 and SNS stand-in, once it answers on 127.0.0.1.</summary>
        internal static Process StartMoto(int port)
        {
            Process moto;
            try
            {
                // Moto is started as a Python module, and its output is redirected so it does not
                // mix with the test output.
                moto = Process.Start(new ProcessStartInfo("python3", $"-m moto.server -H 127.0.0.1 -p {port}")
                    { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            }
            catch (Exception e)
            {
                // A failed start, for example because python3 is missing, is rethrown with a
                // message naming the tool that is needed.
                throw new Exception("moto (python3 -m moto.server) is needed as the S3 and SNS stand-in", e);
            }
            try
            {
                // Moto needs time to bind the port; if it does not within 20 seconds, the process
                // is killed before the exception is rethrown, so no server is left running.
                WaitForPort(port, TimeSpan.FromSeconds(20));
            }
            catch (SocketException)
            {
                moto.Kill();
                throw;
            }
            return moto;
        }

        private static void WaitForPort(int port, TimeSpan timeout)
        {
            // The deadline is measured from the start of the first attempt.
            var until = DateTime.Now + timeout;
            while (true)
            {
                try
                {
                    using (var client = new TcpClient())
                    {
                        // A successful connection means the server is listening; the client is
                        // disposed on return, which closes the probe connection.
                        client.Connect(IPAddress.Loopback, port);
                        return;
                    }
                }
                catch (SocketException) when (DateTime.Now < until)
                {
                    // Attempts are 200 ms apart, so a 20 second timeout allows about 100 attempts.
                    Thread.Sleep(200);
                }
            }
        }
    }
}
