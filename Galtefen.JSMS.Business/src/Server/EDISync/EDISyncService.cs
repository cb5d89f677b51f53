/*
 * Runs EDI receiving as a low-priority background service that only starts a sync once more than
 * five minutes have passed since the last one. Each work cycle first calls the base work, then
 * compares the clock with the last sync time. When the interval has passed, it runs a receive with
 * the session given to the constructor. A failed receive is logged and does not stop the service.
 */
using NLog;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Services.EDI;
using Galtefen.JSMS.Business.Server.Common;
using System;
using System.Threading;

namespace Galtefen.JSMS.Business.Server.EDISync
{
    public class EDISyncService : ServiceBase
    {
        Framework.Business.AppSession _appSession;
        const int SYNC_EVERY_N_MINUTES = 5;
        /// <summary>
        /// Starting at DateTime.MinValue makes the first work cycle sync at once.
        /// </summary>
        DateTime _lastSyncTime = DateTime.MinValue;
        public EDISyncService(Framework.Business.AppSession sess)
        {
            this._appSession = sess;
            this.ServiceName = "EDI Sync Service";
            this.priority = ThreadPriority.Lowest;
            this.DelayTime = 10000;
        }

        protected override void ServiceStarted()
        {
            _logger.Info("Service Starting");
            base.ServiceStarted();
        }

        protected override void ServiceDoWork()
        {
            base.ServiceDoWork();
            // The check is strictly greater than, so at exactly 5.0 minutes it waits for a later
            // cycle.
            if (DateTime.Now.Subtract(_lastSyncTime).TotalMinutes > SYNC_EVERY_N_MINUTES)
            {
                _logger.Info("Syncing EDI");
                try
                {
                    var edi = new Business.Services.EDI.EDI();
                    edi.Receive(_appSession, false);
                }
                catch (Exception eex)
                {
                    _logger.ErrorException("Error syncing EDI", eex);
                }
                // This is set after the try/catch, so a failed receive also waits a full interval
                // instead of retrying on every cycle, and the interval is counted from the end of
                // the sync.
                _lastSyncTime = DateTime.Now;
            }
        }

        private static Logger _logger = LogManager.GetLogger("charm.server.edisyncservice");
    }
}
