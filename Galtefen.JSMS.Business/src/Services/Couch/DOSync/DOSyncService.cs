/*
 * Generic holder that pairs an application session with a Couch interface for one source object
 * type and one Couch document type. It only stores these two dependencies.
 */
using Galtefen.Framework.Business;
using NLog;

namespace Galtefen.JSMS.Business.Services.Couch.DOSync
{
    public class DOSyncService<TSource,TDest> where TSource:BaseDO where TDest:CharmCouchDoc
    {
        IAppSession _appSession;
        ICouchInterface _couchInterface;

        public DOSyncService(IAppSession session, ICouchInterface couchInterface) 
        {
            _appSession = session;
            _couchInterface = couchInterface;
        }

    }
}
