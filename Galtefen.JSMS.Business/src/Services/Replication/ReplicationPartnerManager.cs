/*
 * Holds one ReplicationPartner, which is null from construction until loadForReplication fetches
 * it by id from this manager's storage.
 */
using System.Linq;

using Galtefen.JSMS.Business.Model;
using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Services;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using NLog;

namespace Galtefen.JSMS.Business.Services.Replication
{
  public class ReplicationPartnerManager : Galtefen.Framework.Business.Services.Manager
  {
    static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
    public ReplicationPartner partner { get; set; }
    public ReplicationPartnerManager(AppSession sess)
      : base(sess)
    {
      partner = null;
    }

    public void loadForReplication(int partnerId)
    {
      // First throws when no partner has this id, and partner then keeps its previous value.
      partner =  storage<ReplicationPartner>().Where(rp => rp.id == partnerId).First();
    }

    public void doReplication()
    {
    
    }
  }
}
