using Galtefen.JSMS.Business.Server.Common;

namespace Galtefen.JSMS.Business.Server
{
    /// <summary>
    /// The CouchDB sync service slot of ServerService, which stops it when one runs. The sync
    /// itself runs as the scheduled QuickCouchSyncJob, so the server starts none.
    /// </summary>
    public class CouchService : ServiceBase
    {
        public CouchService()
        {
            ServiceName = "Couch Service";
        }
    }
}
