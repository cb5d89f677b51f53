/*
 * Adds loading by gid to the detail manager for BaseRBO types. The gid is resolved to an id in a
 * short-lived UnitOfWork, and then the base class's loadById loads the record.
 */
using System.Linq;
using DevExpress.Xpo;

namespace Galtefen.Framework.Business.Services
{

    public class RBOTransactionalDetailManager<RBOType> : TransactionalDetailManager<RBOType> where RBOType : BaseRBO
    {
        public RBOTransactionalDetailManager(AppSession s) : base(s) { }
        public RBOTransactionalDetailManager(AppSession appSess, Session s) : base(appSess, s) { }
        public RBOTransactionalDetailManager(AppSession appSess, Session s, bool createNestedSession) : base(appSess, s, createNestedSession)
        {
        }

        public bool loadByGid(System.Guid gid)
        {
            using (UnitOfWork f = new UnitOfWork(appSession.dataLayer))
            {
                // The query projects only the id, so the record is found without materializing the
                // full object in this throwaway unit of work.
                var t = new XPQuery<RBOType>(f).Where(rbo => rbo.gid == gid).Select(rbo => new { id = rbo.id }).FirstOrDefault();
                // When no record has this gid, nothing is loaded and the result is false.
                if (t == null) return false;
                loadById(t.id);
                return true;
            }
        }
    }
}
