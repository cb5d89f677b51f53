/*
 * Wraps one shared Application Insights client behind static methods. One of the three Init
 * methods builds that client through a dependency-injection container, using a connection string
 * chosen for the process role, and then sets Enabled. Until then, and whenever Enabled is false,
 * TrackEvent, TrackException and Flush return without sending anything. Every item passes through
 * CharmTelemetryInitializer, which stamps it with properties read from the shared configuration,
 * and then through a processor that forwards it unchanged. Items waiting to be sent are buffered
 * on disk in a folder named after the configured API key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.ApplicationInsights.WindowsServer.TelemetryChannel;
using Microsoft.Extensions.DependencyInjection;
using Galtefen.Charm.Configuration;
using Galtefen.Charm.Configuration.Config;

namespace Galtefen.JSMS.Business.Services.Analytics
{
    public class TelemetryClient
    {
        private const string TelemetryKey_Server = "InstrumentationKey=YOUR_SERVER_INSTRUMENTATION_KEY;IngestionEndpoint=https://eastus2-0.in.applicationinsights.azure.com/;LiveEndpoint=https://eastus2.livediagnostics.monitor.azure.com/";
        private const string TelemetryKey_Cli = "InstrumentationKey=YOUR_CLI_INSTRUMENTATION_KEY;IngestionEndpoint=https://eastus2-4.in.applicationinsights.azure.com/;LiveEndpoint=https://eastus2.livediagnostics.monitor.azure.com/";
        private const string TelemetryKey_Client = "InstrumentationKey=YOUR_CLIENT_INSTRUMENTATION_KEY;IngestionEndpoint=https://eastus2-0.in.applicationinsights.azure.com/;LiveEndpoint=https://eastus2.livediagnostics.monitor.azure.com/";

        /// <summary>
        /// This stays null until an Init method assigns it. Enabled must only be true once that has
        /// happened, because the tracking methods call straight through it after their Enabled
        /// check.
        /// </summary>
        static Microsoft.ApplicationInsights.TelemetryClient _telemetry = null;

        public static bool Enabled { get; set; }
        /// <summary>
        /// Each call builds its own service container. It registers a ServerTelemetryChannel that
        /// stores items in a per-key folder, the property initializer, the worker-service setup
        /// with the given connection string, the pass-through processor and a live-metrics module
        /// setting. It then resolves the TelemetryClient from that container.
        /// </summary>
        private static Microsoft.ApplicationInsights.TelemetryClient GetAppInsightsClient(string key)
        {
            var services = new ServiceCollection();

            // The folder depends on Config.ApiKey at the moment Init runs: a key of abc gives the
            // subfolder abc under the storage root, and a null key gives the root itself.
            // CreateDirectory does nothing if the folder already exists.
            string storageFolderForThisAPiKey = @"C:\charm\TelemetryStorage\" + CharmConfigurationService.Shared.Config.ApiKey;
            System.IO.Directory.CreateDirectory(storageFolderForThisAPiKey);

            ITelemetryChannel channel = new ServerTelemetryChannel() { StorageFolder = storageFolderForThisAPiKey };
            // The channel is registered as a ready-made instance so that the container supplies
            // this object, with its storage folder, to the telemetry setup.
            services.AddSingleton(typeof(ITelemetryChannel), channel);

            services.AddSingleton<ITelemetryInitializer, CharmTelemetryInitializer>();
            services.AddApplicationInsightsTelemetryWorkerService((options) =>
            {
                options.ConnectionString = key;
                // With dependency tracking off, outgoing calls such as HTTP or SQL requests are
                // not collected automatically, so only items passed to this class are sent.
                options.EnableDependencyTrackingTelemetryModule = false;
            });

            services.AddApplicationInsightsTelemetryProcessor<MyCustomTelemetryProcessor>();

            services.ConfigureTelemetryModule<Microsoft.ApplicationInsights.Extensibility.PerfCounterCollector.QuickPulse.QuickPulseTelemetryModule>((module, o) => {
                module.AuthenticationApiKey = "put_actual_authentication_key_here";
            });


            var serviceProvider = services.BuildServiceProvider();
            var client = serviceProvider.GetRequiredService<Microsoft.ApplicationInsights.TelemetryClient>();

            return client;
        }

        /// <summary>
        /// The three Init methods differ only in the connection string they pass. The client is
        /// built before Enabled is set, so if building throws, for example because the folder can't
        /// be created, Enabled keeps its previous value.
        /// </summary>
        public static void InitAsServer()
        {
            _telemetry = GetAppInsightsClient(TelemetryKey_Server);
            Enabled = true;
        }

        public static void InitAsClient()
        {
            _telemetry = GetAppInsightsClient(TelemetryKey_Client);
            Enabled = true;
        }

        public static void InitAsCli()
        {
            _telemetry = GetAppInsightsClient(TelemetryKey_Cli);
            Enabled = true;
        }

        public static void TrackEvent(string key, IDictionary<string, string> properties = null, IDictionary<string, double> metrics = null, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            // Events stay in the channel's buffer after this call and are sent later or by an
            // explicit Flush, unlike exceptions.
            if (!Enabled) return;

            _telemetry.TrackEvent(key, properties ,metrics);
        }

        public static void TrackException(Exception ex, IDictionary<string, string> properties = null, IDictionary<string, double> metrics = null, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            // A null exception is dropped without any error.
            if (ex == null || !Enabled) return;

            _telemetry.TrackException(ex, properties, metrics);
            // Flushing right away pushes the exception out even if the process ends soon after the
            // error.
            Flush();
        }

        public static void Flush()
        {
            if (!Enabled) return;

            _telemetry.Flush();
        }

    }

    class CharmTelemetryInitializer : ITelemetryInitializer
    {
        public void Initialize(ITelemetry telemetry)
        {
            // Telemetry types without custom properties pass through untouched.
            var telemetryWithProperties = telemetry as ISupportProperties;
            if (telemetryWithProperties == null)
            {
                return;
            }

            // The configuration is read again for every item, so a later change of key shows up in
            // this property, while the storage folder stays the one chosen at Init.
            telemetryWithProperties.Properties["ApiKey"] = CharmConfigurationService.Shared.Config.ApiKey;
            // MachineGid is null when ComputerGuid has no value.
            telemetryWithProperties.Properties["MachineGid"] = CharmConfigurationService.Shared.Config.ComputerGuid.HasValue ? CharmConfigurationService.Shared.Config.ComputerGuid.Value.ToString() : null;
            // Any install type other than SERVER is reported as client, and that includes
            // processes started through InitAsCli.
            telemetryWithProperties.Properties["InstallType"] = CharmConfigurationService.Shared.Config.InstallType == CharmConfig.CharmInstallTypes.SERVER ? "server" : "client";
            // The version comes from the entry assembly, meaning the executable that started the
            // process, not from this library.
            telemetryWithProperties.Properties["Version"] = Assembly.GetEntryAssembly().GetName().Version.ToString();
            telemetryWithProperties.Properties["OS"] = Environment.OSVersion.ToString();
        }
    }

    /// <summary>
    /// Any filtering added to Process must still call next.Process for every item that should be
    /// sent; returning without that call drops the item.
    /// </summary>
    class MyCustomTelemetryProcessor : ITelemetryProcessor
    {
        private ITelemetryProcessor next;

        // next will point to the next TelemetryProcessor in the chain.
        public MyCustomTelemetryProcessor(ITelemetryProcessor next)
        {
            this.next = next;
        }

        public void Process(ITelemetry item)
        {
            // This filter does not modify any item.
            this.next.Process(item);
        }
    }


}
