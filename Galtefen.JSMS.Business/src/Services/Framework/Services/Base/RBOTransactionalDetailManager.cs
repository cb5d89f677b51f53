/*
 * A detail manager for BaseRBO types that can also find an object by its gid. The gid lookup runs
 * in a short-lived UnitOfWork on the application session's data layer. Only the id found there is
 * passed to the inherited loadById, which reads the object into the manager's own session.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Base
{
  /// <summary>
  /// Este manager permite buscar RBO objects por LID o GID
  /// </summary>
  /// <typeparam name="RBOType"></typeparam>
  public class RBOTransactionalDetailManager<RBOType> : TransactionalDetailManager<RBOType> where RBOType : BaseRBO
  {
    public RBOTransactionalDetailManager(AppSession s) : base(s)
    {
    }

    public RBOTransactionalDetailManager(AppSession appSess, Session s) : base(appSess, s)
    {
    }

    public RBOTransactionalDetailManager(AppSession appSess, Session s, bool createNestedSession) : base(appSess, s, createNestedSession)
    {
    }

    public bool loadByGid(Guid gid)
    {
      using (UnitOfWork uow = new UnitOfWork(appSession.dataLayer))
      {
        XPQuery<RBOType> q = new XPQuery<RBOType>(uow);

        // Projects just the id, so no full object is materialized in the throwaway unit of work.
        // FirstOrDefault yields null when no gid matches, and the method then returns false
        // without loading anything.
        var found = q.Where(rbo => rbo.gid == gid).Select(rbo => new { id = rbo.id }).FirstOrDefault();

        if (found == null) return false;

        // loadById throws when a parent session exists or when the id is missing in the manager's
        // session.
        loadById(found.id);

        return true;
      }

    }

  }
}
