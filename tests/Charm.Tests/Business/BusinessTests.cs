/*
 * Exercises the business layer against a SQLite file. BusinessFixture is created once for the
 * "Business" collection, whose tests run one after another and share its database and system
 * session. It writes a charm.config, builds the configuration service through its non-public
 * constructor and rebinds it in the kernel. It then initialises the database and system and keeps
 * the system session, so users and settings written by one test stay visible to later ones. The
 * remaining classes test other parts on their own: migrations on a separate directory, the payment
 * summary fed by an in-memory repository, the date range choices, and the card processor's
 * outgoing XML captured by a client that records it.
 */
using Galtefen.JSMS.Business.Services.ChangeNotification;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using Galtefen.Charm.Objects.Stats;
using Ninject;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Galtefen.Charm.Configuration;
using Galtefen.Charm.Configuration.ConfigDataProviders;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Contracts;
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Payware;
using Galtefen.JSMS.Business.CreditCardProcessing.PayWare;
using Galtefen.JSMS.Business.Database.MigrationService;
using Galtefen.JSMS.Business.DataAccess.Repositories;
using Galtefen.JSMS.Business.DataAccess.Repositories.Reporting.Financial;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Infrastructure;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Reports.EndOfDay;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Localization;
using Xunit;

namespace Charm.Tests.Business
{
    /// <summary>charm.config read from a file the test writes, as the real provider reads %programdata%\Charm\_active.</summary>
    internal class FileConfigProvider : ICharmConfigurationDataProvider
    {
        private readonly string _path;
        public FileConfigProvider(string path) { _path = path; }
        /// <summary>
        /// A missing file yields an empty string rather than an exception.
        /// </summary>
        public string GetConfigData() => File.Exists(_path) ? File.ReadAllText(_path) : "";
        public void SaveConfigData(string fileData) => File.WriteAllText(_path, fileData);
    }

    /// <summary>
    /// The business layer (017) started as its programs start it: a charm.config naming the
    /// database, ServiceLocator.InitializeDatabaseAndSystem on a new SQLite file (the XPO
    /// stand-in, &lt;catalog&gt;.db in a temporary CHARM_DB_DIR), then the system session.
    /// </summary>
    public class BusinessFixture : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each fixture gets its own
        /// directory.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "charm-business-" + Guid.NewGuid().ToString("N"));
        public readonly IAppState AppState;
        public readonly string SystemSessionUserName;

        public BusinessFixture()
        {
            Directory.CreateDirectory(Dir);
            // The variable is set for the whole process and is never restored in Dispose.
            Environment.SetEnvironmentVariable("CHARM_DB_DIR", Dir);
            var configFile = Path.Combine(Dir, "charm.config");
            // The databaseName "business" is the catalog, which is why the first test looks for
            // business.db in Dir.
            File.WriteAllText(configFile,
                "{ \"connection\": { \"databaseLocation\": \"127.0.0.1\", \"databaseName\": \"business\", \"databaseType\": \"mssql\" } }");
            // The constructor that takes a data provider and a bool is not public, so it is found
            // by reflection. GetConstructor returns null if that signature is absent, and Invoke
            // would then throw.
            var ctor = typeof(CharmConfigurationService).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(ICharmConfigurationDataProvider), typeof(bool) }, null);
            var config = (ICharmConfigurationService)ctor.Invoke(new object[] { new FileConfigProvider(configFile), false });
            // Rebind replaces any earlier binding, so everything resolved through the kernel
            // afterwards gets this configuration.
            ServiceLocator.Kernel().Rebind<ICharmConfigurationService>().ToConstant(config);

            // ServerState's constructor reads Assembly.GetEntryAssembly(), which is null in xunit's
            // application domain (in the programs it is their executable); the data layer only keeps it.
            ServiceLocator.Kernel().Rebind<ServerState>().ToConstant((ServerState)FormatterServices.GetUninitializedObject(typeof(ServerState)));
            // Both rebinds must come first, because initialisation resolves the configuration and
            // ServerState.
            ServiceLocator.InitializeDatabaseAndSystem();
            AppState = ServiceLocator.Resolve<IAppState>();
            // a session's user follows the thread's principal, which a later login replaces
            SystemSessionUserName = AppState.systemSession?.user.UserName;
            // The principal is reset to the system session so each test starts as the system user.
            ServiceLocator.ResetLoggedInUser(AppState.systemSession);
        }

        public void Dispose()
        {
            // the system start's change-notification poll would keep running into the unload of the test domain
            ServiceLocator.Resolve<DatabaseChangeNotificationProvider>().StopNotify().Wait(TimeSpan.FromSeconds(10));
            // The shared configuration is put back so later code is not left on the test file.
            ServiceLocator.Kernel().Rebind<ICharmConfigurationService>().ToConstant(CharmConfigurationService.Shared);
        }
    }

    /// <summary>
    /// The name must match the [Collection("Business")] attributes for the fixture to be shared.
    /// </summary>
    [CollectionDefinition("Business")]
    public class BusinessCollection : ICollectionFixture<BusinessFixture>
    {
    }

    [Collection("Business")]
    public class BusinessTests
    {
        private readonly BusinessFixture _fixture;

        public BusinessTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void ANewDatabaseGetsItsSystemUserAndSessionAndNoLicence()
        {
            // The file is named after the databaseName in the fixture's charm.config.
            Assert.True(File.Exists(Path.Combine(_fixture.Dir, "business.db")));
            var system = _fixture.AppState.systemSession;
            Assert.NotNull(system);
            Assert.Equal("system", _fixture.SystemSessionUserName);
            using (var uow = system.BeginUnitOfWork())
                Assert.True(uow.Query<User>().Any(u => u.UserName == "admin"));

            // no licence is granted without the cloud: nothing licensed passes
            var licence = ServiceLocator.License();
            // Passes when there is no licence at all, or when none of the four licensed features
            // is on.
            Assert.True(licence == null || !(licence.WebSync || licence.InventorySync || licence.SalesSync || licence.CustomerOrders));
        }

        [Fact]
        public void ANewDatabaseGetsTheSecurityFunctionsWithEachChildUnderItsParent()
        {
            // Takes the first definition that has a parent. ToList loads every function before
            // Single runs in memory, and Single throws unless exactly one has that full name.
            var child = SecFunctionDef.securityFunctionDefs.First(d => d.parent != null);
            using (var uow = _fixture.AppState.systemSession.BeginUnitOfWork())
            {
                var function = uow.Query<Function>().ToList().Single(f => f.FullName == child.fullName);
                Assert.Equal(child.parent.fullName, function.ParentFunction.FullName);
            }
        }

        [Fact]
        public void ACashDrawerAskedToDisableItsBeepSendsKillbuzz()
        {
            // The test listens on loopback port 30998 for the connection DisableBeep makes to the
            // drawer's Ip.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 30998);
            listener.Start();
            try
            {
                using (var uow = _fixture.AppState.systemSession.BeginUnitOfWork())
                    new Galtefen.JSMS.Business.Model.CashDrawer(uow) { Ip = "127.0.0.1" }.DisableBeep();
                // The connection is accepted after DisableBeep returns. This works because the
                // listener keeps pending connections queued until AcceptTcpClient takes them.
                using (var client = listener.AcceptTcpClient())
                using (var reader = new StreamReader(client.GetStream()))
                    Assert.Equal("killbuzz", reader.ReadLine());
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void AUserLogsInWithItsPasswordAndIsRefusedWithAnother()
        {
            using (var uow = _fixture.AppState.systemSession.BeginUnitOfWork())
            {
                new User(uow) { UserName = "maria", Password = "s3cret", Name = "Maria Cashier" };
                // Committed so the security manager can find the user through its own session.
                uow.CommitChanges();
            }
            var security = ServiceLocator.Resolve<ISecurityManager>();

            var session = security.BeginSessionWithCredentials("maria", "s3cret", false);
            Assert.NotNull(session);
            Assert.Equal("maria", session.user.UserName);
            Assert.True(session.stationId > 0);

            // A wrong password gives a null session and a false authentication, and so does an
            // unknown user name.
            Assert.Null(security.BeginSessionWithCredentials("maria", "wrong", false));
            Assert.False(security.AuthenticateWithCredentials("maria", "wrong", "test", false));
            Assert.Null(security.BeginSessionWithCredentials("nobody", "s3cret", false));
        }

        [Fact]
        public void SystemAndStationSettingsAreSavedAndReadBackEachAtItsLevel()
        {
            var session = _fixture.AppState.systemSession;
            var writer = new SettingsCoordinator(session);
            writer.system.setSetting("test.system.value", "store 12");
            writer.station.setSetting("test.station.copies", 3);

            // A second coordinator on the same session reads the values, not the writer that
            // stored them.
            var reader = new SettingsCoordinator(session);
            Assert.Equal("store 12", reader.system.getSettingAsString("test.system.value"));
            Assert.Equal(3, reader.station.getSettingAsInt("test.station.copies"));
            // System and station settings are kept apart: neither level sees the other's key.
            Assert.False(reader.system.exists("test.station.copies"));
            Assert.False(reader.station.exists("test.system.value"));

            // Writing the same key again replaces its value.
            writer.system.setSetting("test.system.value", "store 13");
            Assert.Equal("store 13", new SettingsCoordinator(session).system.getSettingAsString("test.system.value"));
        }

        [Fact]
        public void ADecimalSettingReadsBackAsWrittenOnACommaDecimalCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Thread.CurrentThread.CurrentCulture is the same setting as
            // CultureInfo.CurrentCulture. es-AR writes 1.5 as "1,5", and the value must still read
            // back as 1.5m.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-AR");
            try
            {
                var session = _fixture.AppState.systemSession;
                new SettingsCoordinator(session).system.setSetting("test.system.limit", 1.5m);
                Assert.Equal(1.5m, new SettingsCoordinator(session).system.getSettingAsDecimal("test.system.limit", 0m));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ASettingSetThroughAnInjectedRepositoryIsSaved()
        {
            var session = _fixture.AppState.systemSession;
            // Written and read through two separate repository instances on the same session.
            new SystemSettingsRepository(session).SetSetting("test.system.repository", "kept");
            Assert.Equal("kept", new SystemSettingsRepository(session).GetSettingAsString("test.system.repository"));
        }

        [Fact]
        public void AWebCategoryIsDescribedByItsNameAndCode()
        {
            var session = _fixture.AppState.systemSession;
            int id;
            using (var uow = session.BeginUnitOfWork())
            {
                var category = new Galtefen.JSMS.Business.Model.WebCategory(uow) { name = "Shoes", code = "SH" };
                uow.CommitChanges();
                // The id is read only after CommitChanges, once the object has been saved.
                id = category.id;
            }
            // The description is the name followed by the code in parentheses.
            Assert.Equal("Shoes (SH)", new Galtefen.JSMS.Business.Services.WebCategoryManager(session).getCategoryDescription(id));
        }

        [Fact]
        public void AManagerMergedIntoTheCallersUnitOfWorkLoadsTheCallersObject()
        {
            var session = _fixture.AppState.systemSession;
            using (var uow = session.BeginUnitOfWork())
            {
                var customer = new Galtefen.JSMS.Business.Model.Customer(uow) { firstName = "Eva", lastName = "Ruiz" };
                // The manager is given the caller's unit of work, so load can take the caller's
                // customer, which is not yet saved.
                var manager = new Galtefen.JSMS.Business.Services.Framework.Services.Base.TransactionalDetailManager<Galtefen.JSMS.Business.Model.Customer>(session, uow, false);
                manager.load(customer);
                // Same checks object identity, not equal values.
                Assert.Same(customer, manager.bo);
            }
        }
    }

    /// <summary>017's migrations on a new SQLite file, applied in order until SQLite refuses one.</summary>
    public class MigrationRunnerTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "charm-migrations-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept so Dispose can restore it. If it was not set, it is null, and setting null removes
        /// the variable.
        /// </summary>
        private readonly string _previousDbDir = Environment.GetEnvironmentVariable("CHARM_DB_DIR");

        public MigrationRunnerTests()
        {
            Directory.CreateDirectory(_dir);
            Environment.SetEnvironmentVariable("CHARM_DB_DIR", _dir);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("CHARM_DB_DIR", _previousDbDir);
        }

        [Fact]
        public void MigrationsApplyInOrderUntilTheFirstOneSqliteCannotRun()
        {
            // The catalog "migrations" names the database file inside _dir.
            const string connection = "data source=127.0.0.1;initial catalog=migrations;user id=;password=;TrustServerCertificate=true; ";

            // The migrations start from the schema of 2011, which the XPO classes made before
            // them: the first (GiftCertificateChangesFromZenrotec) is empty and applies, the
            // second adds columns to invoicePayment, a table a new file does not have.
            var error = Assert.ThrowsAny<Exception>(() => MigrationRunner.DoMigrations(connection));
            // The stack trace names the migration that failed, showing it is the second one.
            Assert.Contains("no such table: invoicePayment", error.Message);
            Assert.Contains("InvoicePaymentChanges", error.StackTrace);

            // AutoCreateOption.None opens the file as the migrations left it, without adding any
            // schema.
            using (var session = new Session(XpoDefault.GetDataLayer("XpoProvider=MSSqlServer;" + connection, AutoCreateOption.None)))
            {
                // Exactly one row shows that only the first migration was recorded before the
                // failure.
                Assert.Equal(1, Convert.ToInt32(session.ExecuteScalar("select count(*) from SchemaInfo")));
                Assert.Equal("201112101730", Convert.ToString(session.ExecuteScalar("select Version from SchemaInfo")));
            }
        }
    }

    /// <summary>The payment summary (end of day) built from the breakdown rows its procedure returns, one per method, description, card type and currency.</summary>
    [Collection("Business")]
    public class PaymentSummaryReportControllerTests
    {
        private class Breakdown : IFinancialDataReportRepository
        {
            /// <summary>
            /// The same rows are returned whatever the dates.
            /// </summary>
            public PaymentBreakdownByMethodModel[] Rows;
            public IEnumerable<PaymentBreakdownByMethodModel> GetPaymentBreakdownByMethod(DateTime startDate, DateTime endDate) => Rows;
        }

        [Fact]
        public void AnOtherPaymentTakenInTwoCurrenciesIsOneRowInTheOverallBreakdown()
        {
            // The two rows share method and description, and one of them is in EUR. The overall
            // total uses Amount, so 30 + 20 = 50, not the foreign amount of 18.
            var rows = new[]
            {
                new PaymentBreakdownByMethodModel { Method = 6, Description = "Voucher", Amount = 30m, Cnt = 1 },
                new PaymentBreakdownByMethodModel { Method = 6, Description = "Voucher", ForeignCurrencyCode = "EUR", Amount = 20m, ForeignCurrencyAmount = 18m, Cnt = 1 },
            };
            // The first dependency is passed as null, and the local currency is USD.
            var controller = new PaymentSummaryReportController(null, ServiceLocator.Resolve<ISystemSettingsManager>(), new Breakdown { Rows = rows },
                ServiceLocator.Resolve<ICurrencyExchangeRatesRepository>(), new CharmCultureInfo { CurrencyCode = "USD" });

            var other = controller.GenerateModel(DateTime.Today, DateTime.Today).PaymentBreakdownByMethod.Where(r => r.MethodName == "Other: Voucher");
            // Single also checks that the two currencies were merged into exactly one row.
            Assert.Equal(50m, other.Single().Total);
        }
    }

    /// <summary>The report date ranges a lookup offers, keyed by number.</summary>
    public class DateRangeHelperTests
    {
        [Fact]
        public void TheDateRangeChoicesListThisYearBesideThePayPeriods()
        {
            var choices = DateRangeHelper.DateRangeSelectionTypes;
            // The list is indexed by the enum value cast to int.
            Assert.Equal("This Year", choices[(int)DateRangeHelper.DateRangeSelectionType.thisYear]);
            Assert.Equal("This pay period", choices[5]);
        }
    }

    /// <summary>The Payware requests as they leave the processor, taken by a client that keeps them and answers nothing.</summary>
    public class PaywareProcessorInterfaceTests
    {
        private class RecordingClient : ISimpleXMLTCPClient
        {
            public XmlDocument Sent;
            public string serverAddress { get; set; }
            public int serverPort { get; set; }
            /// <summary>
            /// Keeps the last document sent and answers null, since no reply is needed.
            /// </summary>
            public XmlDocument sendData(XmlDocument xml, int delay = 0) { Sent = xml; return null; }
        }

        [Fact]
        public void ACardReturnSendsACreditForTheTransactionItRefunds()
        {
            var client = new RecordingClient();
            // Built with a default configuration. "4711" is the transaction to refund.
            new PaywareProcessorInterface(new paywareInterfaceConfig(), client).ProcessCreditCardReturn("4711");
            Assert.Equal("CREDIT", client.Sent.SelectSingleNode("/TRANSACTION/COMMAND").InnerText);
            // The refunded transaction travels in TROUTD, next to the CREDIT command.
            Assert.Equal("4711", client.Sent.SelectSingleNode("/TRANSACTION/TROUTD").InnerText);
        }
    }
}
