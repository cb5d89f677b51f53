// Stand-in for the Microsoft.ApplicationInsights.WorkerService package (not restorable for net48 here):
// the registrations 017's TelemetryClient makes. The TelemetryClient it hands out is the real one of
// Microsoft.ApplicationInsights, built on the channel, initializers, processors and modules registered.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.ApplicationInsights.WorkerService;

namespace Microsoft.ApplicationInsights.WorkerService
{
    public class ApplicationInsightsServiceOptions
    {
        public string ConnectionString { get; set; }
        /// <summary>
        /// Never read here; in the real package false leaves out dependency tracking.
        /// </summary>
        public bool EnableDependencyTrackingTelemetryModule { get; set; } = true;
    }

    internal class TelemetryProcessorType { public Type Type; }

    internal class TelemetryModuleConfigurator
    {
        public Type ModuleType;
        public Action<ITelemetryModule, ApplicationInsightsServiceOptions> Configure;
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class ApplicationInsightsExtensions
    {
        public static IServiceCollection AddApplicationInsightsTelemetryWorkerService(this IServiceCollection services, Action<ApplicationInsightsServiceOptions> configure)
        {
            var options = new ApplicationInsightsServiceOptions();
            configure?.Invoke(options);
            services.AddSingleton(options);
            services.AddSingleton(provider =>
            {
                var config = new TelemetryConfiguration();
                config.ConnectionString = options.ConnectionString;
                // Without a registered channel the default one stays; the real package registers
                // ServerTelemetryChannel.
                var channel = provider.GetService<ITelemetryChannel>();
                if (channel != null)
                    config.TelemetryChannel = channel;
                foreach (var initializer in provider.GetServices<ITelemetryInitializer>())
                    config.TelemetryInitializers.Add(initializer);
                var chain = config.DefaultTelemetrySink.TelemetryProcessorChainBuilder;
                foreach (var processor in provider.GetServices<TelemetryProcessorType>())
                    chain.Use(next => (ITelemetryProcessor)Activator.CreateInstance(processor.Type, next));
                chain.Build();
                foreach (var configurator in provider.GetServices<TelemetryModuleConfigurator>())
                {
                    // Each configured type is created here; the real package only configures
                    // modules already registered.
                    var module = (ITelemetryModule)Activator.CreateInstance(configurator.ModuleType);
                    configurator.Configure(module, options);
                    module.Initialize(config);
                }
                return config;
            });
            services.AddSingleton(provider => new TelemetryClient(provider.GetRequiredService<TelemetryConfiguration>()));
            return services;
        }

        public static IServiceCollection AddApplicationInsightsTelemetryProcessor<T>(this IServiceCollection services) where T : ITelemetryProcessor
        {
            services.AddSingleton(new TelemetryProcessorType { Type = typeof(T) });
            return services;
        }

        public static IServiceCollection ConfigureTelemetryModule<T>(this IServiceCollection services, Action<T, ApplicationInsightsServiceOptions> configure) where T : ITelemetryModule
        {
            services.AddSingleton(new TelemetryModuleConfigurator { ModuleType = typeof(T), Configure = (m, o) => configure((T)m, o) });
            return services;
        }
    }
}
