/*
 * Resolves the fiscal document generating service from the generator setting, without the
 * use-server check that the config provider applies. The setting value is compared with the short
 * names of all loaded non-interface types assignable to IFiscalDocumentGeneratingService. The
 * first type with that name that the kernel resolves to the interface is returned. A missing
 * setting or no match yields a new DefaultFiscalDocumentGeneratingService.
 */
using Ninject.Activation;
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject;
using Ninject.Parameters;
using Ninject.Syntax;
using Galtefen.Charm.Configuration;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices.Testing;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.ServerClient;

namespace Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices
    {
    public class FiscalDocumentGeneratingServiceProvider : Provider<IFiscalDocumentGeneratingService>
        {
        public IRealtimeSystemSettingProvider _settingProvider;
        public ICharmConfigurationService _config;
        private IAppState _appState;

        public FiscalDocumentGeneratingServiceProvider(IRealtimeSystemSettingProvider settingProvider, ICharmConfigurationService config, IAppState appState)
            {
            _settingProvider = settingProvider;
            _config = config;
            _appState = appState;
            }

        /// <summary>
        /// Builds the list of selectable names for the generator setting. One assembly, identified
        /// by its full name, is left out of this listing's scan.
        /// </summary>
        public static IEnumerable<string> GetNamesOfFiscalDocumentGeneratingServices()
            {
            var ift = typeof(IFiscalDocumentGeneratingService);
            var types = AppDomain.CurrentDomain.GetAssemblies().Where(p => p.FullName != "Azure.Messaging.ServiceBus, Version=7.12.0.0, Culture=neutral, PublicKeyToken=92742159e12e44c8")
                   .SelectMany(s => s.GetTypes()).Where(p => ift.IsAssignableFrom(p) && !p.IsInterface);

            foreach (var t in types)
                {
                yield return t.Name;
                }
            }

        protected override IFiscalDocumentGeneratingService CreateInstance(IContext context)
            {
            var settingName = _settingProvider.getSetting(JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceSettingsGenerator)?.value;
            if (settingName == null)
                return new DefaultFiscalDocumentGeneratingService();

            var ift = typeof(IFiscalDocumentGeneratingService);
            var types = AppDomain.CurrentDomain.GetAssemblies()
                   .SelectMany(s => s.GetTypes()).Where(p => ift.IsAssignableFrom(p) && !p.IsInterface);


            foreach (var type in types)
                {
                if (type.Name == settingName)
                    {
                    // The pattern test guards the resolved object. If it fails, the loop goes on
                    // to later types with the same name before falling back to the default.
                    if (context.Kernel.Get(type) is IFiscalDocumentGeneratingService service)
                        return service;
                    }
                }


            return new DefaultFiscalDocumentGeneratingService();
            }
        }

    }
