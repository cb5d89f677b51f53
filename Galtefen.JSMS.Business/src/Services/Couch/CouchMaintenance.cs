/*
 * Wraps an ICouchInterface given to the constructor; RunMaintenance logs an info message, then
 * calls Compact on that interface.
 */
using NLog;
using Galtefen.CharmSysCloud.Client;
using System;

namespace Galtefen.JSMS.Business.Services.Couch
{
    public class CouchMaintenance
    {
        private static NLog.Logger _logger = LogManager.GetCurrentClassLogger();

        private ICouchInterface _couch;        

        public CouchMaintenance(ICouchInterface couch)
        {
            _couch = couch;
        }

        public void RunMaintenance(Guid? refEvent = null)
        {
            _logger.Info("Running couch compact");
            _couch.Compact();
        }
    }
}
