/*
 * Reads the command line against the docopt usage text below and runs the one maintenance, sync,
 * import or interface task it names, getting each service from ServiceLocator. Main first records
 * a telemetry start event with secret arguments masked. It then handles the commands that need no
 * database (findservers, localsettings, firewall) and the migration command, which initializes the
 * system itself. Every other command runs after the database and system are initialized and the
 * system session is logged in. The commands are a chain of if blocks tested in order: many return
 * when done, but several fall through. Because docopt sets a key for each command word, a word
 * shared by commands such as inventory, list, run or set can make more than one block match, so
 * the order of the blocks matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Xpo;
using DocoptNet;
using NLog;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.Database;
using Galtefen.JSMS.Business.Database.Tests;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Server;
using Galtefen.JSMS.Business.Server.Jobs;
using Galtefen.JSMS.Business.Server.ServiceDiscovery;
using Galtefen.JSMS.Business.Services;
using Galtefen.JSMS.Business.Services.Analytics;
using Galtefen.JSMS.Business.Services.CharmSysCloud;
using Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3;
using Galtefen.JSMS.Business.Services.CharmSysCloudQueue.Provisioner;
using Galtefen.JSMS.Business.Services.Couch;
using Galtefen.JSMS.Business.Services.Couch.PartitionedProductSync;
using Galtefen.JSMS.Business.Services.Couch.ProductSync;
using Galtefen.JSMS.Business.Services.Fixers;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.InterStoreTransfers;
using Galtefen.JSMS.Business.Services.InventoryTasks;
using Galtefen.JSMS.Business.Services.Invoices;
using Galtefen.JSMS.Business.Services.Licensing;
using Galtefen.JSMS.Business.Services.Misc;
using Galtefen.JSMS.Business.Services.ProductInventoryAdjustments;
using Galtefen.JSMS.Business.Services.Products;
using Galtefen.JSMS.Business.Services.Products.Validation;
using Galtefen.JSMS.Business.Services.Provioning;
using Galtefen.JSMS.Business.Services.S3Sharing;
using Galtefen.JSMS.Business.Services.ShopperTrak;
using Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup;
using Galtefen.JSMS.Business.Services.UltraPOSInterface;
using Galtefen.JSMS.Business.Services.Validators;
using Galtefen.JSMS.CLI.Fixers;
using Galtefen.JSMS.CLI.KWIImport;
using Galtefen.JSMS.CLI.Modules;
using Galtefen.JSMS.Business.Services.InterfacesExternal.Big;
using Galtefen.JSMS.Business.Services.InterfacesExternal.Clutch;
using Galtefen.JSMS.Business.Services.InterfacesExternal.IRSA_Arg;
using Galtefen.JSMS.Business.Services.InterfacesExternal.JDM_Peru;
using Galtefen.JSMS.Business.Services.InterfacesExternal.MagicBox_CH;
using Galtefen.JSMS.Business.Services.InterfacesExternal.SAP1;
using Galtefen.JSMS.Business.Services.InterfacesExternal.SAP_Ultra;
using Galtefen.JSMS.Business.Services.MultiCurrency;
using Galtefen.JSMS.Business.Services.PuntaCarretas;
using Galtefen.JSMS.Business.Services.Firewall;
using Galtefen.JSMS.Business.Services.Couch.ProductLocationSync;
using Galtefen.Charm.Configuration;
using Galtefen.Charm.Configuration.Config;



namespace Galtefen.JSMS.CLI
{
    static class Program
    {
        /// <summary>
        /// Docopt builds the parameter dictionary from this text. Each Usage line is an accepted
        /// pattern: each bare word becomes a boolean key, &lt;name&gt; a positional argument,
        /// --name an option, square brackets mark optional parts, parentheses group required parts
        /// and | separates alternatives. The Options section gives --release a default of an empty
        /// string and --vendorId a default of 0, so those two keys hold a value even when the
        /// option is not typed. Any change here changes which commands parse and which keys Main
        /// can read.
        /// </summary>
        private const string Usage = @"Charm CLI

    Usage: 
      charmc.exe database
      charmc.exe run migrations
      charmc.exe replicate inventory [--full]
      charmc.exe replicate invoices 
      charmc.exe replicate stocklevels [--date=<reportdate> | --ndays=<ndays> | (--fromDate=<fdate> --toDate=<tdate>)]
      charmc.exe replicate traffic
      charmc.exe check invoices [--date=<fullfilledDate> | (--fromDate=<fdate> --toDate=<tdate>)] [--force]
      charmc.exe match inventory                 
      charmc.exe pull orders
      charmc.exe pull products [--force --slow]
      charmc.exe pull pricelists [--force]
      charmc.exe couch compact
      charmc.exe couch sync all
      charmc.exe couch sync lookups
      charmc.exe couch sync lookup [invoiceClass | productLocation]
      charmc.exe couch sync sproducts
      charmc.exe couch sync products [--vendorId=<id> --release=<name>] 
      charmc.exe couch sync products changed
      charmc.exe cloud validate create [--run]
      charmc.exe cloud validate run
      charmc.exe cloud sync settings
      charmc.exe download promotion <code>
      charmc.exe apikey set <newkey>
      charmc.exe shoppertrak import [--date=<reportdate>  --force]
      charmc.exe shoppertrak api [--date=<reportdate>]
      charmc.exe shoppertrak sftp download
      charmc.exe shoppertrak sftp process --ndays=<ndays>
      charmc.exe shoppertrak sftp reset
      charmc.exe shoppertrak fileimport <filename> [--datecol=<datecol> --trafficcol=<trafficcol> --commit]
      charmc.exe maintenance inventorytasks
      charmc.exe maintenance couch
      charmc.exe maintenance database
      charmc.exe maintenance all
      charmc.exe apikey
      charmc.exe license
      charmc.exe license refresh
      charmc.exe localsettings 
      charmc.exe localsettings set [--dbname=<dbname> --dblocation=<dblocation>  --dbuser=<dbuser>  --dbpass=<dbpass>  (--server | --sql) --test]
      charmc.exe share upload book <bookid> <filename>
      charmc.exe share list books
      charmc.exe share import book <filename> [--overwrite]
      charmc.exe fix_chile_negative_tax [--commit]
      charmc.exe mljtools <toolcode>
      charmc.exe job run ShopperTrakSftpImportJob
      charmc.exe scheduler
      charmc.exe firewall
      charmc.exe webimage
      charmc.exe calcpricing
      charmc.exe runbackup
      charmc.exe findservers
      charmc.exe dbtest
      charmc.exe exportcust
      charmc.exe ultra poll
      charmc.exe ultra import
      charmc.exe ultra sap ventas   
      charmc.exe ultra sap cortecaja
      charmc.exe currencies pull
      charmc.exe list locations
      charmc.exe inventory wipe <locationid>
      charmc.exe resetcosts --fromDate=<fdate> --toDate=<tdate> [--commit]
      charmc.exe validate images
      charmc.exe dbcheck
      charmc.exe sap1
      charmc.exe irsa
      charmc.exe jdm
      charmc.exe magicbox
      charmc.exe fix <startid>
      charmc.exe clutch 
      charmc.exe big
      charmc.exe fixmexico
      charmc.exe s2s
      charmc.exe repv3 run
      charmc.exe repv3 (genbulkfile | sendbulkfile) [--entity=<entity>]
      charmc.exe cscsite inventory
      charmc.exe cscsite sales
      charmc.exe cscsite sale <ordernumber> (reprocess | resendreceipt )
      charmc.exe uyu_sales send [--date=<date>| (--fromDate=<fdate> --toDate=<tdate>)]
      charmc.exe uyu_sales invoice [--invoiceid=<invoiceid>| (--invoiceList=<invoiceList>)]
      charmc.exe cloudq provision
      charmc.exe cloudq ping
      charmc.exe ecomorder transfer
      charmc.exe cctransfer receive
      charmc.exe adjustments_migrate
      charmc.exe validate userkpi [--force --ignorereplication]

Options:
   --release=<name>       product release [default: ]
   --vendorId=<id>        vendor id [default: 0]


";

        public static IDataLayer dataLayer;
        /// <summary>
        /// Assigned in Main only after the database and system are initialized and the system
        /// session is logged in; before that it is null.
        /// </summary>
        public static AppSession appSession;

        [STAThread]
        static async Task Main(string[] args)
        {
            // This runs before the arguments are parsed, so it happens on every start, including
            // runs that docopt ends for help or bad arguments.
            ReplicatedEntityHelper.LogEntityMaps();
            // With exit set, docopt ends the process itself for help, version or arguments that
            // match no usage line. For an option that takes a value and was not given, the entry
            // is null, and the code below relies on that with its null checks.
            IDictionary<string, ValueObject> parameters =
                new DocoptNet.Docopt().Apply(Usage, args, version: @"Charm CLI", exit: true);

            // Error reporting and telemetry are set up before the start event below is tracked.
            ExceptionReporter.Initialize();
            TelemetryClient.InitAsCli();
            // The raw arguments are joined with spaces into one string, which is what the
            // telemetry event records once secrets are masked.
            var startedParms = String.Join(" ", args);
            // Only the new API key and the database password are masked. Each one is replaced
            // everywhere it appears in the joined string, so "apikey set abc123" is recorded as
            // "apikey set ***".
            foreach (var secret in new[] { parameters["<newkey>"], parameters["--dbpass"] })
            {
                if (secret != null && !string.IsNullOrEmpty(secret.ToString()))
                {
                    startedParms = startedParms.Replace(secret.ToString(), "***");
                }
            }
            TelemetryClient.TrackEvent("App_Started", new Dictionary<string, string> { { "parms", startedParms } });

            Console.WriteLine("Flush...");
            // The flush pushes the start event out before any task begins.
            TelemetryClient.Flush();
            Console.WriteLine("Done");
            
            
            
            // Server discovery needs no database, so it runs and returns before the database is
            // opened.
            if(parameters["findservers"].IsTrue)
            {
                var sd = ServiceLocator.Resolve<ServiceDiscoveryClientService>();
                Console.WriteLine($"Querying Servers...");
                // Whatever GetServers returns is counted and then listed, with one line per server
                // giving its key, address, store name, local flag and version.
                var servers = sd.GetServers(3);

                Console.WriteLine("Found {0} Server(s)", servers.Count());
                foreach (var server in servers)
                {
                    Console.WriteLine("{0} {1} {2} {3} {4}", server.ApiKey, server.IpAddress, server.StoreName,
                        server.IsLocal, server.Version);
                }
                return;
            }

            // localsettings shows or changes the database connection in charm.config, the one
            // DatalayerManager opens. It runs before the database is opened, so a connection that
            // does not work can still be mended with it.
            if (parameters["localsettings"].IsTrue)
            {
                var configService = ServiceLocator.Resolve<ICharmConfigurationService>();
                // This connection object belongs to the loaded configuration; the set options
                // change it in place, and Save below writes the whole configuration.
                var connection = configService.Config.Connection;

                if (parameters["set"].IsTrue)
                {
                    // Only the options that were given are changed; an option left out keeps its
                    // stored value.
                    if (parameters["--dbname"] != null) connection.DatabaseName = parameters["--dbname"].ToString();
                    if (parameters["--dblocation"] != null) connection.DatabaseLocation = parameters["--dblocation"].ToString();
                    if (parameters["--dbuser"] != null) connection.DatabaseUser = parameters["--dbuser"].ToString();
                    if (parameters["--dbpass"] != null) connection.DatabasePassword = parameters["--dbpass"].ToString();
                    if (parameters["--server"].IsTrue) connection.DatabaseServerType = CharmConnectionConfig.DatabaseServerTypes.CharmServer;
                    if (parameters["--sql"].IsTrue) connection.DatabaseServerType = CharmConnectionConfig.DatabaseServerTypes.MsSqlServer;

                    // With --test the new settings are saved only when a connection with them works.
                    if (parameters["--test"].IsTrue)
                    {
                        var results = ServiceLocator.Resolve<DatalayerManager>().TestConnection(connection);
                        // On a failed test the method returns before Save, so the edited values
                        // exist only in memory for this run and charm.config stays as it was.
                        if (results.Errored)
                        {
                            Console.WriteLine("Test failed after step {0}: {1}", results.LastSuccessfullStep, results.ErrorMessage);
                            Console.WriteLine("Settings not saved");
                            return;
                        }
                        Console.WriteLine("Test passed");
                    }

                    configService.Save();
                    Console.WriteLine("Settings saved");
                }

                // After an optional save, the current values are printed. Any server type other
                // than CharmServer is shown as sql, and the password is printed as stored.
                Console.WriteLine("DatabaseType = {0}", connection.DatabaseServerType == CharmConnectionConfig.DatabaseServerTypes.CharmServer ? "server" : "sql");
                Console.WriteLine("Location = {0}", connection.DatabaseLocation);
                Console.WriteLine("User = {0}", connection.DatabaseUser);
                Console.WriteLine("Password = {0}", connection.DatabasePassword);
                Console.WriteLine("Name = {0}", connection.DatabaseName);
                return;
            }

            // Opening the firewall needs no database either.
            if (parameters["firewall"].IsTrue)
            {
                ServiceLocator.Resolve<FirewallPuncher>().PunchThrough();
                return;
            }

            // A JSMSDatabase is constructed at this point, after the database-free commands and
            // before either initialization path.
            var db = new JSMSDatabase();

            // Migrations run first, then the database and system are initialized, then the system
            // session is logged in, and the model upgrade runs last under that session. The return
            // ensures that no other command block runs after a migration.
            if (parameters["run"].IsTrue && parameters["migrations"].IsTrue)
            {
                ServiceLocator.Resolve<DatalayerManager>().RunMigrations();
                ServiceLocator.InitializeDatabaseAndSystem();
                ServiceLocator.ResetLoggedInUser(ServiceLocator.Resolve<IAppState>().systemSession);
                ServiceLocator.Resolve<ModelMigrator>().UpgradeModels(true);

                return;

            }

            // Every command from here on runs with the database and system initialized and with
            // the system session as the logged-in user.
            ServiceLocator.InitializeDatabaseAndSystem();
            ServiceLocator.ResetLoggedInUser(ServiceLocator.Resolve<IAppState>().systemSession);

            // The cast throws InvalidCastException if the resolved IAppSession is not an
            // AppSession.
            appSession = (AppSession)ServiceLocator.Resolve<IAppSession>();

            if (parameters["download"].IsTrue && parameters["promotion"].IsTrue)
            {
                // Wait blocks until the download finishes; an exception from the task surfaces as
                // an AggregateException.
                ServiceLocator.Resolve<PromotionS3SharingService>().DownloadPromotionWithCode(parameters["<code>"].ToString()).Wait();
                return;
            }

            // The cloudq commands are awaited, and NLog is shut down before returning so that
            // buffered log output is written out.
            if (parameters["cloudq"].IsTrue)
            {
                if (parameters["provision"].IsTrue)
                {
                   await ServiceLocator.Resolve<CharmSysCloudQueueProvisioningService>().DownloadLatestProvisioning();
                   LogManager.Shutdown();
                   return;
                }

                if (parameters["ping"].IsTrue)
                {
                    await ServiceLocator.Resolve<CharmCloudQueuePingService>().Ping();
                    LogManager.Shutdown();
                    return;
                }
            }

            // The ecomorder and cctransfer commands follow the same pattern as cloudq: await the
            // transfer service, then shut down logging before returning.
            if (parameters["ecomorder"].IsTrue && parameters["transfer"].IsTrue)
            {
                await ServiceLocator.Resolve<InterStoreTransferService>().CreateTransfersForEComOrdersNeedingTransfers();
                LogManager.Shutdown();
                return;
            }

            if (parameters["cctransfer"].IsTrue && parameters["receive"].IsTrue)
            {
                await ServiceLocator.Resolve<InterStoreTransferService>().ProcessIncomingEComClickAndCollectTransfers();
                LogManager.Shutdown();
                return;
            }

            if (parameters["cscsite"].IsTrue)
            {
                // The return here matters, because the same inventory key is tested again by the
                // InventoryModule block further down.
                if (parameters["inventory"].IsTrue)
                {
                    ServiceLocator.Resolve<CharmSysCloudExtSiteInventoryMergeService>().MergeInventoryIfNeeded().Wait();
                    return;
                }

                if (parameters["sales"].IsTrue)
                {
                    ServiceLocator.Resolve<CharmSysCloudExtSiteSalesDownloadService>().RunDownloadSalesJob().Wait();
                    return;
                }

                // A single order is handled by putting the shared download service into Single
                // mode with the order number set before each call. The usage pattern allows only
                // one of reprocess or resendreceipt per run. This branch has no return, so control
                // continues through the blocks below.
                if (parameters["sale"].IsTrue)
                {
                    var reprocess = parameters["reprocess"].IsTrue;
                    var resendReceipt = parameters["resendreceipt"].IsTrue;
                    var orderNumber = parameters["<ordernumber>"].ToString();

                    var salesDl = ServiceLocator.Resolve<CharmSysCloudExtSiteSalesDownloadService>();
                    if (reprocess)
                    {
                        salesDl.Mode = CharmSysCloudExtSiteSalesDownloadService.DownloadMode.Single;
                        salesDl.OrderNumber = orderNumber;
                        salesDl.RunDownloadSalesJob().Wait();
                    }

                    if (resendReceipt)
                    {
                        salesDl.Mode = CharmSysCloudExtSiteSalesDownloadService.DownloadMode.Single;
                        salesDl.OrderNumber = orderNumber;
                        salesDl.ResendReceipt().Wait();
                    }
                }


            }


            if (parameters["exportcust"].IsTrue)
            {
                // The export is passed the fixed relative name cust.csv.
                ServiceLocator.Resolve<KWICustomerExport>().ExportCustomers("cust.csv");
                return;
            }


            if (parameters["adjustments_migrate"].IsTrue)
            {
                // CancellationToken.None means this conversion cannot be cancelled from here.
                ServiceLocator
                    .Resolve<ProductInventoryAdjustmentModelMigratorService>().RunModelConversion(CancellationToken.None, true).Wait();

                return;
            }


          


            // Each external interface command (irsa, jdm, magicbox, sap1, clutch, big) resolves
            // its runner, calls RunInterface once and returns.
            if (parameters["irsa"].IsTrue)
            {
                ServiceLocator.Resolve<IRSAInterface>().RunInterface();
                return;
            }


            if (parameters["jdm"].IsTrue)
            {
                ServiceLocator.Resolve<JDMInterface>().RunInterface();
                return;
            }


            if (parameters["magicbox"].IsTrue)
            {
                ServiceLocator.Resolve<MBInterface>().RunInterface();
                return;
            }


            if (parameters["sap1"].IsTrue)
            {
                ServiceLocator.Resolve<SAP1Interface>().RunInterface();
                return;
            }


            if (parameters["clutch"].IsTrue)
            {
                ServiceLocator.Resolve<IClutchInterfaceRunner>().RunInterface();
                return;
            }


            if (parameters["big"].IsTrue)
            {
                ServiceLocator.Resolve<IBigInterfaceRunner>().RunInterface();
                return;
            }

            if (parameters["cloud"].IsTrue)
            {
                // Every cloud subcommand (validate create, validate run, sync settings) is handed
                // to Cloud.Process with the whole parameter dictionary. The return also keeps
                // cloud validate from reaching the validate blocks below.
                Cloud.Process(parameters);
                return;
            }



            if (parameters["validate"].IsTrue && parameters["images"].IsTrue)
            {
                ServiceLocator.Resolve<ProductImageValidationService>().ValidateImages();
                return;
            }


            // This block does not return. Because share list books also sets the list key, this
            // block is entered for that command as well as for list locations.
            if (parameters["list"].IsTrue)
            {
                ServiceLocator.Resolve<ListModule>().Process(parameters);
            }

            // Any command containing the word inventory reaches this block unless it has already
            // returned, and that includes replicate inventory and match inventory. With no return
            // here, those commands continue on to their own blocks below.
            if (parameters["inventory"].IsTrue)
            {
                ServiceLocator.Resolve<InventoryModule>().Process(parameters);
            }


            if (parameters["fixmexico"].IsTrue)
            {
                ServiceLocator.Resolve<NegativeTaxAmountFixer>().FixIt();
                return;
            }

            if (parameters["fix"].IsTrue)
            {
                // Int32.Parse throws FormatException if the start id is not a whole number.
                var startId = Int32.Parse(parameters["<startid>"].ToString());
                var session = ServiceLocator.Resolve<IAppSession>();

                // The outer unit of work only streams invoice ids at or above the start id. Each
                // invoice is then loaded and committed in its own unit of work, so each commit
                // stands on its own and an exception part way leaves earlier invoices already
                // saved. For example, fix 100 processes ids 100, 101 and onward in id order as the
                // query returns them.
                using (var outerUow = session.BeginUnitOfWork())
                using (
                    var enumerator =
                        outerUow.Query<Invoice>().Where(
                            i => i.id >= startId).Select(i => i.id).GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        int id = enumerator.Current;

                        using (var uow = session.BeginUnitOfWork())
                        {
                            var invoice = uow.Query<Invoice>().First(i => i.id == id);
                            // The printed flag shows whether the invoice had proposed inventory
                            // records before they are recreated by the next lines.
                            Console.WriteLine("Id {0} {1}", id, invoice.GetProposedInventoryRecords().Any());
                            // Totals are recalculated before the proposed inventory records are
                            // created. This block has no return, so later blocks are still tested.
                            invoice.CalculateTotals();
                            invoice.CreateProposedInventoryRecords();
                            uow.CommitChanges();
                        }
                    }

                }
            }

            if (parameters["validate"].IsTrue && parameters["userkpi"].IsTrue)
            {
                var force = parameters["--force"].IsTrue;
                var ignoreReplication = parameters["--ignorereplication"].IsTrue;
                // The force and ignore-replication flags are passed to the validator unchanged.
                ServiceLocator.Resolve<InvoiceUserKpiValidator>().RunValidation(force, ignoreReplication).Wait();
                return;
            }

            // Each maintenance subcommand returns. maintenance couch also sets the couch key, and
            // the return keeps it from going on to the couch block further down.
            if (parameters["maintenance"].IsTrue)
            {
                if (parameters["inventorytasks"].IsTrue)
                {
                    ServiceLocator.Resolve<InventoryTaskMaintenance>().RunMaintenance();
                    return;
                }

                if (parameters["couch"].IsTrue)
                {
                    ServiceLocator.Resolve<CouchMaintenance>().RunMaintenance();
                    return;
                }
                if (parameters["all"].IsTrue)
                {
                    // This is the only maintenance option that is awaited; it runs the whole
                    // nightly job set.
                    await NightlyMaintenanceJobRunner.Run();
                    return;
                }

                if (parameters["database"].IsTrue)
                {
                    ServiceLocator.Resolve<DatabaseMaintenance>().Execute();
                    return;
                }
            }


            if (parameters["runbackup"].IsTrue)
            {
                ServiceLocator.Resolve<IBackupRunner>().Run();
                return;
            }

            if (parameters["dbcheck"].IsTrue)
            {
                ServiceLocator.Resolve<DatabaseIntegrityChecker>().DoIntegrityCheck().Wait();
                return;
            }

            if (parameters["repv3"].IsTrue)
            {
                // The runner is resolved again and run once on each pass, and the console then
                // waits for input. Pressing Enter starts another pass; q in any case ends the
                // loop, and so does end of input, because ReadLine then returns null. Shutdown is
                // flagged only after the loop ends.
                if (parameters["run"].IsTrue)
                {
                    var appState = ServiceLocator.Resolve<IAppState>();
                    var lastResponse = "";
                    do
                    {
                        ServiceLocator.Resolve<ReplicationV3Store2CloudRunner>().CheckAndRunIfNeeded().Wait();
                        Console.WriteLine(@" --- Done Running, hit enter to run again or 'q' to exit");
                        lastResponse = Console.ReadLine();
                    } while (lastResponse != null && lastResponse.ToLower() != "q");
                    appState.SetShuttingDown();
                    return;
                }

                // genbulkfile and sendbulkfile have no return, so control falls through to the
                // blocks below.
                if (parameters["genbulkfile"].IsTrue)
                {
                    var bulkFileGenerator = ServiceLocator.Resolve<ReplicationV3BulkFileGenerator>();
                    var entity = string.Empty;
                    // The entity is null when --entity is not given, because of the
                    // null-conditional call.
                    entity = parameters["--entity"]?.ToString();
                    bulkFileGenerator.GenBulkFile(0,entity).Wait();
                }

                if (parameters["sendbulkfile"].IsTrue)
                {
                    var bulkFileGenerator = ServiceLocator.Resolve<ReplicationV3BulkFileGenerator>();
                    var entity = string.Empty;
                    entity = parameters["--entity"]?.ToString();
                    bulkFileGenerator.SendBulkFile(entity).Wait();
                }
            }

            if (parameters["dbtest"].IsTrue)
            {
                ServiceLocator.Resolve<TestRunner>().RunTests();
                return;
            }

            if (parameters["scheduler"].IsTrue)
            {
                // The scheduler runs until a line is read from the console and is then shut down.
                // This block does not return.
                var scheduleRunner = ServiceLocator.Resolve<ScheduleRunner>();
                scheduleRunner.Start();

                Console.ReadLine();
                scheduleRunner.Shutdown();
            }

            if (parameters["webimage"].IsTrue)
            {
                WebImageMigrator.DoMigration();
            }


            if (parameters["calcpricing"].IsTrue)
            {
                ServiceLocator.Resolve<PriceWithTaxSetter>().UpdatePricing();
                return;
            }

            if (parameters["apikey"].IsTrue)
            {
                // The current key is printed first. With set, the new key is stored and read back,
                // so the second line shows the value the service now returns.
                var apikeyService = ServiceLocator.Resolve<ApiKeyService>();
                Console.WriteLine("Current API Key = {0}", apikeyService.GetCurrentKey());

                if (parameters["set"].IsTrue)
                {
                    apikeyService.SetKey(parameters["<newkey>"].ToString());
                    Console.WriteLine("API Key updated to: {0}", apikeyService.GetCurrentKey());
                }
            }


            if (parameters["license"].IsTrue)
            {
                // The stored license URLs and update time are printed. With refresh, the license
                // is fetched again from the cloud and the new update time is printed.
                var licenseeManager = ServiceLocator.Resolve<ILicensingManager>();

                Console.WriteLine("CharmUrl = {0}", licenseeManager.License.CharmUrl);
                Console.WriteLine("CouchUrl = {0}", licenseeManager.License.CouchUrl);

                Console.WriteLine("Last Updated = {0}", licenseeManager.License.UpdatedTime);

                if (parameters["refresh"].IsTrue)
                {
                    Console.WriteLine("Refreshing...");
                    licenseeManager.RefreshFromCloud();
                    Console.WriteLine("Done. UpdateTime Is Now {0}", licenseeManager.License.UpdatedTime);
                }
            }

            if (parameters["replicate"].IsTrue && parameters["inventory"].IsTrue)
            {
                // With --full the whole inventory is synced; without it, SyncInventory runs
                // instead. The InventoryModule block above has already run for this command.
                var ss = ServiceLocator.Resolve<InventorySyncService>();
                if (parameters["--full"].IsTrue)
                {
                    ss.FullSyncInventory();
                }
                else
                {
                    ss.SyncInventory();
                }
            }


            if (parameters["fix_chile_negative_tax"].IsTrue)
            {
                // The fixer receives whether --commit was given.
                ServiceLocator.Resolve<ChileNegativeTaxFixer>().Run(parameters["--commit"].IsTrue);
            }


            // Every ultra command returns at the end of this block, even when no subcommand inside
            // it matched.
            if (parameters["ultra"].IsTrue)
            {
                if (parameters["poll"].IsTrue)
                {
                    ServiceLocator.Resolve<UltraPOSInterfaceService>().DoAllPolingSync();
                    return;
                }
                if (parameters["import"].IsTrue)
                {
                    ServiceLocator.Resolve<UltraDataFileImportService>().ImportPendingFiles();
                    return;
                }

                if (parameters["sap"].IsTrue)
                {
                    if (parameters["ventas"].IsTrue)
                    {
                        // Both SAP interfaces are run for the closing day, yesterday (an empty date does not parse).
                        ServiceLocator.Resolve<VentasInterface>().RunInterface(DateTime.Today.AddDays(-1).ToString());
                        return;
                    }

                    if (parameters["cortecaja"].IsTrue)
                    {
                        // The same rule applies here as for ventas: the date passed is yesterday,
                        // formatted by DateTime.ToString with the current culture.
                        ServiceLocator.Resolve<CorteCajaInterface>().RunInterface(DateTime.Today.AddDays(-1).ToString());
                        return;
                    }

                }
                return;
            }


            if (parameters["s2s"].IsTrue)
            {
                // CancellationToken.None means this provisioning run cannot be cancelled from
                // here.
                ServiceLocator.Resolve<ServerIpProvisioningService>().Run(CancellationToken.None).Wait();
                return;
            }

            if (parameters["currencies"].IsTrue)
            {
                if (parameters["pull"].IsTrue)
                {
                    ServiceLocator.Resolve<CurrencyTableUpdaterService>().DownloadCurrencies().Wait();
                    return;
                }

            }



            if (parameters["job"].IsTrue)
            {
                if (parameters["run"].IsTrue)
                {
                    // Docopt treats the job name as a command word, so it is tested like any other
                    // key.
                    if (parameters["ShopperTrakSftpImportJob"].IsTrue)
                    {
                        await ShopperTrakSftpImportJobRunner.Run();
                        return;
                    }
                }
            }


            if (parameters["shoppertrak"].IsTrue)
            {
                if (parameters["fileimport"].IsTrue)
                {
                    // The column numbers default to 1 for date and 2 for traffic, and commit
                    // defaults to false. With --datecol=3 only, dateCol becomes 3 and trafficCol
                    // stays 2. Int32.Parse throws FormatException on a value that is not a number.
                    var dateCol = 1;
                    var trafficCol = 2;
                    var commit = false;
                    var filename = parameters["<filename>"].ToString();

                    if (parameters["--datecol"] != null)
                    {
                        dateCol = Int32.Parse(parameters["--datecol"].ToString());
                    }
                    if (parameters["--trafficcol"] != null)
                    {
                        trafficCol = Int32.Parse(parameters["--trafficcol"].ToString());
                    }
                    if (parameters["--commit"].IsTrue)
                    {
                        commit = true;
                    }

                    ServiceLocator.Resolve<ShopperTrakFileImportService>().ImportFromFile(filename, dateCol, trafficCol, commit);
                    return;
                }

                if (parameters["import"].IsTrue)
                {
                    var importService = ServiceLocator.Resolve<ShopperTrakLocalTrafficImportService>();


                    // With --date one whole day is imported, with the force flag passed through. A
                    // date that does not parse prints a message and returns without importing.
                    // Without --date, only the current hour is imported.
                    if (parameters["--date"] != null)
                    {
                        DateTime d;
                        if (DateTime.TryParse(parameters["--date"].ToString(), out d))
                        {
                            importService.ImportForDay(d, parameters["--force"].IsTrue);
                        }
                        else
                        {
                            Console.WriteLine("Unable to parse {0} as a dateTime.", parameters["--date"].ToString());
                        }

                        return;
                    }

                    importService.ImportDataForCurrentHour();
                    return;
                }

                if (parameters["api"].IsTrue)
                {
                    var api = ServiceLocator.Resolve<ShopperTrakAPIInterfaceService>();

                    if (parameters["--date"] != null)
                    {
                        DateTime d;
                        if (DateTime.TryParse(parameters["--date"].ToString(), out d))
                        {
                            // The day comes from --date and the hour, minute and second come from
                            // the current time, so a run at 14:05:30 asks for the given day at
                            // 14:05:30. The URL is written to trace listeners, not to the console.
                            var now = DateTime.Now;
                            d = DateTimeHelper.SetHour(d, now.Hour);
                            d = DateTimeHelper.SetMinute(d, now.Minute);
                            d = DateTimeHelper.SetSecond(d, now.Second);

                            api.ShopperTrakByStoreId(d);
                            System.Diagnostics.Trace.WriteLine($@"ShopperTrak API URL Dates{api.RangeHour} {api.Url}");


                        }
                        else
                        {
                            Console.WriteLine("Unable to parse {0} as a dateTime.", parameters["--date"].ToString());
                        }

                        return;
                    }

                    var d2 = DateTime.Now;
                    api.ShopperTrakByStoreId(d2);
                    System.Diagnostics.Trace.WriteLine($@"NOW ShopperTrak API URL Dates{api.RangeHour} {api.Url}");
                    return;


                }
                if (parameters["sftp"].IsTrue)
                {
                    if (parameters["download"].IsTrue)
                    {
                       ServiceLocator.Resolve<ShopperTrakSFTPInterfaceService>().PullDownFiles();
                       return;
                    }

                    if (parameters["process"].IsTrue)
                    {
                        // The window defaults to 14 days. If --ndays does not parse, int.TryParse
                        // sets nDays to 0, and 0 is what gets passed on.
                        var nDays = 14;
                        if (parameters["--ndays"] != null)
                        {
                            int.TryParse(parameters["--ndays"].ToString(), out nDays);
                        }

                        ServiceLocator.Resolve<ShopperTrakSFTPInterfaceService>().ProcessFiles(nDays);
                        return;
                    }

                    if (parameters["reset"].IsTrue)
                    {
                        ServiceLocator.Resolve<ShopperTrakSFTPInterfaceService>().ResetAllData();
                        return;
                    }
                }
            }


            if (parameters["resetcosts"].IsTrue)
            {
                DateTime fromDate;
                DateTime toDate;
                // Both dates must parse, and the second is only parsed if the first succeeds.
                // Otherwise a message is printed and no costs are reset. The commit flag is passed
                // to the service, and the block does not return.
                if (DateTime.TryParse(parameters["--fromDate"].ToString(), out fromDate) &&
                    DateTime.TryParse(parameters["--toDate"].ToString(), out toDate))
                {
                    ServiceLocator.Resolve<InvoiceCostResetService>().ResetCosts(fromDate, toDate, parameters["--commit"].IsTrue);
                }
                else
                {
                    Console.WriteLine("Unable to parse {0} and {1} as a dateTime.", parameters["--fromDate"].ToString(), parameters["--toDate"].ToString());
                }
            }

            if (parameters["check"].IsTrue)
            {
                if (parameters["invoices"].IsTrue)
                {
                    var svc = ServiceLocator.Resolve<InvoiceSyncService>();

                    // One day is checked when --date is given, and a range when --fromDate is
                    // given (usage requires --toDate with it). With neither option, everything is
                    // validated, with --force passed through.
                    if (parameters["--date"] != null)
                    {
                        DateTime d;
                        if (DateTime.TryParse(parameters["--date"].ToString(), out d))
                        {
                            svc.DoValidation(d);
                        }
                        else
                        {
                            Console.WriteLine("Unable to parse {0} as a dateTime.", parameters["--date"].ToString());
                        }

                    }
                    else if (parameters["--fromDate"] != null)
                    {

                        DateTime fromDate;
                        DateTime toDate;
                        if (DateTime.TryParse(parameters["--fromDate"].ToString(), out fromDate) &&
                            DateTime.TryParse(parameters["--toDate"].ToString(), out toDate))
                        {
                            svc.DoValidation(fromDate, toDate);
                        }
                        else
                        {
                            Console.WriteLine("Unable to parse {0} and {1} as a dateTime.", parameters["--fromDate"].ToString(), parameters["--toDate"].ToString());
                        }
                    }
                    else
                    {
                        svc.ValidateEverything(parameters["--force"].IsTrue);
                    }
                }
            }

            if (parameters["share"].IsTrue)
            {
                if (parameters["upload"].IsTrue && parameters["book"].IsTrue)
                {
                    // int.Parse throws FormatException if the book id is not a number.
                    var bookid = int.Parse(parameters["<bookid>"].ToString());
                    var filename = parameters["<filename>"].ToString();
                    ServiceLocator.Resolve<BookSharing>().ShareBook(bookid, filename).Wait();
                }

                // The ListModule block above has already been entered for this command, because
                // list is set here too. Result blocks until the listing finishes.
                if (parameters["list"].IsTrue && parameters["books"].IsTrue)
                {
                    var books = ServiceLocator.Resolve<BookSharing>().ListBooks().Result;
                    foreach (var book in books)
                    {
                        Console.WriteLine("{0} {1}", book.Key, book.LastModified);
                    }
                    Console.WriteLine("{0} Book(s) ", books.Count());
                }

                if (parameters["import"].IsTrue && parameters["book"].IsTrue)
                {
                    var bs = ServiceLocator.Resolve<BookSharing>();
                    var filename = parameters["<filename>"].ToString();
                    var overwrite = parameters["--overwrite"].IsTrue;
                    bs.ImportBook(filename, overwrite).Wait();
                }
            }


            if (parameters["replicate"].IsTrue && parameters["invoices"].IsTrue)
            {
                // Pending invoices are replicated, with no return, so later blocks are still
                // tested. replicate traffic returns after its sync.
                ServiceLocator.Resolve<InvoiceSyncService>().DoPending();
            }

            if (parameters["replicate"].IsTrue && parameters["traffic"].IsTrue)
            {
                ServiceLocator.Resolve<TrafficSyncService>().SyncPendingTraffic();
                return;
            }



            if (parameters["match"].IsTrue && parameters["inventory"].IsTrue)
            {
                ServiceLocator.Resolve<ProductMatchingService>().CheckProductMatching();
            }



            if (parameters["pull"].IsTrue && parameters["orders"].IsTrue)
            {
                ServiceLocator.Resolve<OrderSyncService>().PullOrders();
            }

            if (parameters["pull"].IsTrue && parameters["products"].IsTrue)
            {
                var ps = ServiceLocator.Resolve<ProductSyncService>();
                // A default CancellationToken can never be cancelled. --force calls PullProducts
                // directly, while the plain command uses PullIfNeeded; --slow is passed to both.
                CancellationToken ct = new CancellationToken();
                if (parameters["--force"].IsTrue)
                {
                    ps.PullProducts(ct, false, null, parameters["--slow"].IsTrue).Wait();
                }
                else
                {
                    ps.PullIfNeeded(ct, parameters["--slow"].IsTrue).Wait();
                }
            }

            if (parameters["pull"].IsTrue && parameters["pricelists"].IsTrue)
            {
                ServiceLocator.Resolve<Business.Services.CharmSysCloud.Pulling.PriceListPullingService>()
                    .PullPriceListAndUpdatePricing(parameters["--force"].IsTrue).Wait();
                return;
            }



            if (parameters["couch"].IsTrue)
            {
                if (parameters["compact"].IsTrue)
                {
                    ServiceLocator.Resolve<ICouchInterface>().Compact();
                    return;
                }

                // couch sync all sets no key tested inside this block, so nothing below runs for
                // it.
                if (parameters["sync"].IsTrue)
                {
                   
                    if (parameters["sproducts"].IsTrue)
                    {
                        var syncer = ServiceLocator.Resolve<CouchProductSync>();
                        var ctok = new CancellationTokenSource().Token;
                        syncer.DoSync(ctok);
                    }
                    if (parameters["products"].IsTrue)
                    {
                        var syncer = ServiceLocator.Resolve<PartitionedProductSyncService>();

                        if (parameters["changed"].IsTrue)
                        {
                            syncer.SyncChangedProducts();
                            return;
                        }

                        // Because --vendorId defaults to 0 and --release to an empty string, both
                        // entries are always set and int.Parse always gets a value. A release
                        // needs a vendor: with --vendorId=5 --release=R the call is
                        // SyncProductsFor(5, "R"), while --release alone prints an error and
                        // returns. A vendor of 0 syncs every vendor.
                        var vendor = 0;
                        var release = "";
                        if (parameters["--vendorId"] != null)
                        {
                            vendor = int.Parse(parameters["--vendorId"].ToString());
                        }
                        if (parameters["--release"] != null)
                        {
                            release = parameters["--release"].ToString();
                        }
                        if (vendor == 0 && !string.IsNullOrEmpty(release))
                        {
                            Console.WriteLine("option --release requires --vendor");
                            return;
                        }
                        if (vendor == 0)
                        {
                            syncer.SyncProductsForAll();
                        }
                        else
                        {
                            syncer.SyncProductsFor(vendor, release);
                        }
                    }

                    if (parameters["lookup"].IsTrue)
                    {
                        var lookupSync = ServiceLocator.Resolve<Business.Services.Couch.LookupsSync.LookupSyncService>();
                        // The token comes from a source that is never cancelled, so the sync
                        // cannot be stopped through it.
                        var ctok = new CancellationTokenSource().Token;
                        // lookup with neither invoiceClass nor productLocation syncs nothing.
                        if (parameters["invoiceClass"].IsTrue)
                        {
                            lookupSync.SyncInvoiceClass(ctok);
                        }
                        if (parameters["productLocation"].IsTrue)
                        {
                            ServiceLocator.Resolve<CouchProductLocationSync>().DoSync(ctok);
                        }
                    }

                    if (parameters["lookups"].IsTrue)
                    {
                        var lookupSync = ServiceLocator.Resolve<Business.Services.Couch.LookupsSync.LookupSyncService>();
                        var ctok = new CancellationTokenSource().Token;

                        lookupSync.SyncLookups(ctok);
                    }

                }
            }

            if (parameters["uyu_sales"].IsTrue)
            {
                if (parameters["invoice"].IsTrue)
                {
                    var svc = ServiceLocator.Resolve<PuntaCarretasAPIInterfaceService>();
                    // Ids come from --invoiceid and from the comma-separated --invoiceList, and
                    // each one is scheduled separately. --invoiceList=12,13 schedules invoice 12
                    // and then invoice 13. Convert.ToInt32 throws FormatException on an entry that
                    // is not a number.
                    List<string> invoiceIdList = new List<string>();

                    if (parameters["--invoiceid"]!=null)
                    {
                        invoiceIdList.Add(parameters["--invoiceid"].ToString());
                    }

                    if (parameters["--invoiceList"] != null)
                    {
                        foreach (var invoiceid in parameters["--invoiceList"].ToString().Split(','))
                        {
                            invoiceIdList.Add(invoiceid); 
                        }
                        
                    }

                    foreach (var invoiceid in invoiceIdList)
                    {
                        svc.ScheduleInvoice(Convert.ToInt32(invoiceid));
                    }

                    return;
                }
                else if (parameters["send"].IsTrue)
                {
                    var svc = ServiceLocator.Resolve<PuntaCarretasAPIInterfaceService>();
                    // Both dates default to now. --date sets both ends to that day, and a
                    // --fromDate/--toDate pair overrides them. A value that does not parse becomes
                    // DateTime.MinValue, because TryParse writes the default value on failure.
                    DateTime fromDate = DateTime.Now;
                    DateTime toDate = DateTime.Now;

                    if (parameters["--date"] != null)
                    {
                        DateTime.TryParse(parameters["--date"].ToString(), out fromDate);
                        toDate = fromDate;
                    }

                    if (parameters["--fromDate"] != null && parameters["--toDate"] != null)
                    {
                        DateTime.TryParse(parameters["--fromDate"].ToString(), out fromDate);
                        DateTime.TryParse(parameters["--toDate"].ToString(), out toDate);
                    }

                    svc.ScheduleInvoices(fromDate, toDate);
                }
            }



        }

    }
}
