/*
 * Holds a Couch interface, an app session, a sync service and a settings coordinator, all passed
 * in through the constructor. It also declares two plain row types that each pair a record's
 * modified time and schema version with its identifiers.
 */
using System;
using NLog;
using Galtefen.JSMS.Business.Services.Couch.ProductSync;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Business.Services.Couch
{
    public class CouchViewsManager
    {
        private ICouchInterface _couchInterface;
        private IAppSession _appSession;
        private ICouchSyncService _couchSyncService;
        private ISettingsCoordinator _settingCoordinator;


        public CouchViewsManager(
            ICouchInterface couchInterface, 
            IAppSession appSession, 
            ICouchSyncService syncService, 
            ISettingsCoordinator settingsCoordinator)
        {
            _couchInterface = couchInterface;
            _appSession = appSession;
            _couchSyncService = syncService;
            _settingCoordinator = settingsCoordinator;
        }


        public void CheckView(string viewDocument)
        {
  
        }

        private static Logger _logger = LogManager.GetCurrentClassLogger();
    }
}

namespace Galtefen.JSMS.Business.Services.Couch
{
    /// <summary>
    /// Row shape that carries both identifiers of a record, its Guid and its integer database id,
    /// next to its modified time and schema version.
    /// </summary>
    public class ModifiedTimeMapRow
    {
        public DateTime ModifiedTime { get; set; }
        public int SchemaVersion { get; set; }
        public Guid Gid { get; set; }
        public int DbId { get; set; }
    }

    /// <summary>
    /// Same shape as ModifiedTimeMapRow but without the Gid, so a record is identified only by its
    /// integer database id.
    /// </summary>
    public class ModifiedTimeByIdMapRow
    {
        public DateTime ModifiedTime { get; set; }
        public int SchemaVersion { get; set; }
        public int DbId { get; set; }
    }
}
