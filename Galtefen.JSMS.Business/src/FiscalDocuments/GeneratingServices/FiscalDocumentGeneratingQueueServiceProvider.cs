using Ninject.Activation;
using System;
using Galtefen.JSMS.Business.FiscalDocuments.QueueingService;
using Ninject.Syntax;
using Ninject;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.ServerClient;
using Galtefen.JSMS.Business.Constants;

namespace Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices
    {
    /// <summary>
    /// Supplies the queue service. Non-server instances with the use-server setting get the remote
    /// queue; everything else shares one local queue.
    /// </summary>
    public class FiscalDocumentGeneratingQueueServiceProvider : Provider<IFiscalDocumentGeneratingQueueService>
        {
        public IAppState _appState;
        public IRealtimeSystemSettingProvider _settingProvider;
        private IFiscalDocumentGeneratingQueueService _localQueueService;
        private readonly object _localQueueLock = new object();

        public FiscalDocumentGeneratingQueueServiceProvider(IRealtimeSystemSettingProvider settingProvider, IAppState appState)
            {
            _settingProvider = settingProvider;
            _appState = appState;
            }

        protected override IFiscalDocumentGeneratingQueueService CreateInstance(IContext context)
            {
            // IsServer must be set before the first resolve, as in the config provider.
            if (!_appState.IsServer) //make sure app state is determined and set before this can be called
                {
                var useServer = _settingProvider.getSetting(JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceUseServer)?.value;
                if (useServer?.ToLower() == "true")
                    {
                    return context.Kernel.Get<ServerFiscalDocumentGeneratingQueueService>();
                    }
                }

            // The provider caches the local queue on first use, so every later resolve through
            // this provider instance returns the same queue object. The check is locked, so
            // concurrent first calls create only one.
            lock (_localQueueLock)
                {
                if (_localQueueService == null)
                    _localQueueService = context.Kernel.Get<FiscalDocumentGeneratingQueueService>();
                }

            return _localQueueService;
            }
        }
    }
