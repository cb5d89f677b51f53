/*
 * Runs the server's Quartz schedule runner, its integration host and its WCF service against the
 * "Business" collection fixture's session. WaitFor polls a read every 200 ms until a condition
 * holds or a number of seconds passes, and returns the last value without failing, so each caller
 * asserts on that value. The runner tests start a runner and read its job types from the one
 * scheduler that is started and not shut down. After each run they shut the runner down and wait
 * for Quartz's scheduler repository to empty before another runner is resolved. The settings test
 * restores the two settings it turns on in a finally block.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Charm.Tests.Business;
using Galtefen.Charm.Configuration;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Interfaces.Services.v11;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Server;
using Galtefen.JSMS.Business.Server.Jobs;
using Quartz;
using Quartz.Impl;
using Quartz.Impl.Matchers;
using Xunit;

namespace Charm.Tests.ServerServices
{
    /// <summary>
    /// The store server's scheduler and WCF service (017 Server) on the core tests' fixture. The
    /// cloud the jobs call is pointed at a closed port of this machine.
    /// </summary>
    [Collection("Business")]
    public class ServerHostTests
    {
        private readonly BusinessFixture _fixture;

        public ServerHostTests(BusinessFixture fixture)
        {
            _fixture = fixture;
            // This is set in the constructor, which xunit runs before every test in the class. It
            // writes to the process-wide shared configuration and is not put back.
            CharmConfigurationService.Shared.Config.CharmCloud.CharmCloudUrl = "http://127.0.0.1:9/";
        }

        /// <summary>
        /// Reads at least once, even if seconds is zero. On timeout it returns the last value read,
        /// which may still fail done.
        /// </summary>
        private static T WaitFor<T>(Func<T> read, Func<T, bool> done, int seconds)
        {
            var sw = Stopwatch.StartNew();
            var value = read();
            while (!done(value) && sw.Elapsed.TotalSeconds < seconds)
            {
                Thread.Sleep(200);
                value = read();
            }
            return value;
        }

        [Fact]
        public void TheScheduleRunnerRegistersTheServersJobsAndQuartzFiresThePricingJob()
        {
            var session = _fixture.AppState.systemSession;
            int productId;
            using (var uow = session.BeginUnitOfWork())
            {
                // The expected price of 33 depends on a 10% default rate: 30 × 1.10 = 33. The
                // table is only added when no default exists yet.
                if (!uow.Query<Galtefen.JSMS.Business.Model.Store.TaxTable>().Any(t => t.defaultRate))
                    new Galtefen.JSMS.Business.Model.Store.TaxTable(uow) { Description = "Sales tax", rate = 0.10m, defaultRate = true, Active = true };
                var p = new Product(uow) { styleNumber = "LAMP", title = "Lamp", price = 30m, Taxable = true };
                uow.CommitChanges();
                productId = p.id;
                // a price with tax left behind, as a tax change leaves it until the pricing job runs
                uow.ExecuteNonQuery("UPDATE Product SET PriceWithTax = 0 WHERE id = @id", new[] { "id" }, new object[] { productId });
            }

            var runner = ServiceLocator.Resolve<ScheduleRunner>();
            runner.Start();
            try
            {
                var jobTypes = RegisteredJobTypes();
                Assert.Contains(typeof(BackupJob), jobTypes);
                Assert.Contains(typeof(NightlyMaintenanceJob), jobTypes);
                Assert.Contains(typeof(CalcPricingJob), jobTypes);
                // At least 25 job types are expected; the count is included in the failure
                // message.
                Assert.True(jobTypes.Count >= 25, jobTypes.Count + " jobs");

                // CalcPricingJob fires once, a second after the start, through the Ninject job factory
                var priceWithTax = WaitFor(() =>
                {
                    using (var uow = session.BeginUnitOfWork())
                        return uow.GetObjectByKey<Product>(productId).PriceWithTax;
                }, v => v == 33m, 20);
                Assert.Equal(33m, priceWithTax);
            }
            finally
            {
                ShutdownAndWait(runner);
            }
        }

        // a runner resolved while the last one is still shutting down would be handed that scheduler
        private static void ShutdownAndWait(ScheduleRunner runner)
        {
            runner.Shutdown();
            // Shutdown is not awaited, so this waits up to 10 seconds for Quartz's repository to
            // list no schedulers; it does not fail if some remain.
            WaitFor(() => SchedulerRepository.Instance.LookupAll().Result.Count, c => c == 0, 10);
        }

        private static System.Collections.Generic.List<Type> RegisteredJobTypes()
        {
            // Start and Shutdown hand back Quartz's tasks unawaited: wait for the one running scheduler
            var running = WaitFor(() => SchedulerRepository.Instance.LookupAll().Result.Where(s => s.IsStarted && !s.IsShutdown).ToList(), l => l.Count == 1, 10);
            var scheduler = running.Single();
            // Job keys from every group are mapped to the JobType of their job detail, giving the
            // classes the runner registered.
            return scheduler.GetJobKeys(GroupMatcher<JobKey>.AnyGroup()).Result
                .Select(k => scheduler.GetJobDetail(k).Result.JobType).ToList();
        }

        [Fact]
        public void TheSettingsChooseTheTransferJobAndTheUltraJobsTheScheduleRunnerRegisters()
        {
            // The coordinator works through the system session, so settings written through it are
            // the ones a newly resolved runner reads when it starts.
            var settings = new Galtefen.JSMS.Business.Services.Framework.Services.Settings.SettingsCoordinator(_fixture.AppState.systemSession);
            var runner = ServiceLocator.Resolve<ScheduleRunner>();
            runner.Start();
            try
            {
                var jobTypes = RegisteredJobTypes();
                Assert.Contains(typeof(TransfersDownloadJob), jobTypes);
                Assert.DoesNotContain(typeof(CheckForIncomingClickAndCollectTransfersJob), jobTypes);
                Assert.DoesNotContain(typeof(UltraPollingJob), jobTypes);
            }
            finally
            {
                ShutdownAndWait(runner);
            }

            // With both settings on, the runner is expected to register the click-and-collect
            // check instead of TransfersDownloadJob, and to add both Ultra jobs.
            settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skCharmSysCloudExtSiteApiReceiveClickAndCollectTransfers, true);
            settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemInterfaceUltraPOSEnabled, true);
            // A new runner is resolved only after the previous one's scheduler is gone, so it
            // registers its jobs from the changed settings.
            runner = ServiceLocator.Resolve<ScheduleRunner>();
            runner.Start();
            try
            {
                var jobTypes = RegisteredJobTypes();
                Assert.Contains(typeof(CheckForIncomingClickAndCollectTransfersJob), jobTypes);
                Assert.DoesNotContain(typeof(TransfersDownloadJob), jobTypes);
                Assert.Contains(typeof(UltraPollingJob), jobTypes);
                Assert.Contains(typeof(UltraFileCheckingJob), jobTypes);
            }
            finally
            {
                ShutdownAndWait(runner);
                // Both settings are set back to false after the runner has shut down, so later
                // tests in the collection start with them off.
                settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skCharmSysCloudExtSiteApiReceiveClickAndCollectTransfers, false);
                settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemInterfaceUltraPOSEnabled, false);
            }
        }

        [Fact]
        public void TheIntegrationServiceAnswersItsProxyOn127001()
        {
            // The integration host is built with a null first argument and a payment service over
            // the fixture's system session.
            var payments = new Galtefen.JSMS.Business.Server.PaymentProcessing.ServerPaymentProcessingService(_fixture.AppState.systemSession);
            var integration = new IntegrationServiceHostService(null, payments);
            integration.Start();
            try
            {
                // as the desktop client reaches the server named by its database location
                var proxy = new Galtefen.JSMS.Business.Services.IntegrationServiceProxy(
                    new Galtefen.Charm.Configuration.Config.CharmConnectionConfig { DatabaseLocation = "127.0.0.1" });
                // The proxy is given only a database location and reaches the host on 127.0.0.1.
                // Its version must match the host assembly, and its connection string must match
                // the server's XPO connection string.
                Assert.Equal(typeof(IntegrationServiceHostService).Assembly.GetName().Version.ToString(), proxy.version());
                Assert.Equal(ServiceLocator.Resolve<Galtefen.JSMS.Business.Database.ServerConnectionInfo>().XpoConnectionString, proxy.connectionString());
            }
            finally
            {
                integration.Stop();
            }
        }

        [Fact]
        public void TheServerServiceAnswersAClientChannelOn127001()
        {
            // the service's address is fixed (port 8080); wait while another server on this machine holds it
            WaitFor(() => System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Any(l => l.Port == 8080), busy => !busy, 30);
            // The service instance is stopped in the finally block whether or not the channel
            // calls succeed.
            var server = ServerService.Instance;
            try
            {
                var factory = new ChannelFactory<IServerServiceInterface>(
                    new BasicHttpBinding { SendTimeout = TimeSpan.FromSeconds(10), ReceiveTimeout = TimeSpan.FromSeconds(10) },
                    new EndpointAddress("http://127.0.0.1:8080/JSMS"));
                var channel = factory.CreateChannel();
                Assert.True(channel.Ping());
                // Passing -1 asks for log messages since before the first one; only a non-null
                // answer is required here.
                Assert.NotNull(channel.GetLogMessagesSince(-1));
                Assert.True(server.IsRunning());
                Assert.Equal("Charm Server Service", server.GetServiceName());
                ((IClientChannel)channel).Close();
                // The channel is closed before its factory.
                factory.Close();
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
