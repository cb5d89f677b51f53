/*
 * Runs the cloud queue connection on a separate background thread that the service's startup hook
 * creates, and closes that connection from the shutdown hook. ServiceStarted resolves the queue
 * and hands it to a new thread, which blocks in WorkerThread until the connection ends. Meanwhile
 * the ServiceBase loop has no work of its own and only wakes every ten seconds. ServiceStopped
 * asks the queue to disconnect and waits for that task to finish.
 */
using System;
using System.Threading;
using Galtefen.JSMS.Business.Server.CharmSysCloud;
using Galtefen.JSMS.Business.Server.Common;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Server
{
    /// <summary>
    /// Keeps the store's connection to the cloud queue (CharmSysCloudQueueService) open on its own
    /// thread until the server shuts down; stopping the service closes the connection.
    /// </summary>
    public class CharmSysCloudService : ServiceBase
    {
        private static NLog.Logger _logger = NLog.LogManager.GetLogger("charm.server.charmsyscloudservice");

        private readonly AppSession _appSession;
        private CharmSysCloudQueueService _queue;
        private Thread _worker;

        public CharmSysCloudService(AppSession sess)
        {
            _appSession = sess;
            ServiceName = "CharmSys Cloud Service";
            DelayTime = 10000;
        }

        protected override void ServiceStarted()
        {
            base.ServiceStarted();
            _queue = ServiceLocator.Resolve<CharmSysCloudQueueService>();
            // The lambda captures this local rather than the field, so the worker keeps its own
            // queue even if _queue is later reassigned.
            var queue = _queue;
            _worker = new Thread(() =>
            {
                try
                {
                    queue.WorkerThread();
                }
                catch (Exception ex)
                {
                    _logger.Error(ex, "Cloud queue connection ended");
                }
            }) { IsBackground = true, Name = "CharmSys Cloud Queue" };
            _worker.Start();
        }

        protected override void ServiceStopped()
        {
            try
            {
                _queue?.Disconnect().Wait();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Error disconnecting from the cloud queue");
            }
            base.ServiceStopped();
        }
    }
}
