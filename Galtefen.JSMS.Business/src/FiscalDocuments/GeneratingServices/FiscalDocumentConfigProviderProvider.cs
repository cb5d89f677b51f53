/*
 * Picks the fiscal document configuration provider at resolve time from realtime system settings.
 * If the app state is not server and the use-server setting reads "true", the server-backed
 * provider is resolved from the kernel. Otherwise the generator setting names a class, found by
 * scanning every loaded assembly for non-interface types assignable to
 * IFiscalDocumentGeneratingService and resolved through the kernel. With no setting or no matching
 * class, a new DefaultFiscalDocumentGeneratingService is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject;
using Ninject.Activation;
using Ninject.Syntax;
using Galtefen.Charm.Configuration;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices.Testing;
using Galtefen.JSMS.Business.FiscalDocuments.QueueingService;
using Galtefen.JSMS.Business.ServerClient;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices
    {
    public class FiscalDocumentConfigProviderProvider : Provider<IFiscalDocumentConfigProvider>
        {
        public IRealtimeSystemSettingProvider _settingProvider;
        public ICharmConfigurationService _config;
        public IAppState _appState;


        public FiscalDocumentConfigProviderProvider(IRealtimeSystemSettingProvider settingProvider, ICharmConfigurationService config, IAppState appState)
            {
            _settingProvider = settingProvider;
            _config = config;
            _appState = appState;
            }


        /// <summary>
        /// Lists the short type names of all loaded non-interface types implementing
        /// IFiscalDocumentGeneratingService. These are the strings the generator setting must equal
        /// for CreateInstance to select a class.
        /// </summary>
        public static IEnumerable<string> GetNamesOfFiscalDocumentGeneratingServices()
            {

            var ift = typeof(IFiscalDocumentGeneratingService);
            var types = AppDomain.CurrentDomain.GetAssemblies()
                   .SelectMany(s => s.GetTypes()).Where(p => ift.IsAssignableFrom(p) && !p.IsInterface);

            foreach (var t in types)
                {
                yield return t.Name;
                }
            }

        protected override IFiscalDocumentConfigProvider CreateInstance(IContext context)
            {
            if (!_appState.IsServer) //make sure app state is determined and set before this can be called
                {
                var useServer = _settingProvider.getSetting(JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceUseServer)?.value;
                // Lowercasing makes the test case-insensitive, so "True" and "TRUE" also pick the
                // server provider. A missing setting gives null, fails the test and falls through
                // to the local selection below.
                if (useServer?.ToLower() == "true")
                    {
                    return context.Kernel.Get<ServerFiscalDocumentConfigProvider>();
                    }
                }

            var settingName = _settingProvider.getSetting(JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceSettingsGenerator)?.value;
            if (settingName == null)
                return new DefaultFiscalDocumentGeneratingService();

            var ift = typeof(IFiscalDocumentGeneratingService);
            var types = AppDomain.CurrentDomain.GetAssemblies()
                   .SelectMany(s => s.GetTypes()).Where(p => ift.IsAssignableFrom(p) && !p.IsInterface);

            foreach (var type in types)
                {
                // Matching uses the short type name, not the service's Name property. A setting of
                // "FakeFiscalDocumentGeneratingService" selects the fake class, while "Fake/Test
                // Service" matches nothing and ends at the default.
                if (type.Name == settingName)
                    {
                    if (context.Kernel.Get(type) is IFiscalDocumentGeneratingService service)
                        return service;
                    }
                }


            return new DefaultFiscalDocumentGeneratingService();
            }

        }
    }
