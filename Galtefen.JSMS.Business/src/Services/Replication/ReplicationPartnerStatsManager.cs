/*
 * Works out, for one replication partner and the item type ITEMTYPE, which items still need
 * inserting, updating or deleting there. The outcome of each attempt is kept in
 * ReplicatedItemStatus rows keyed by partner, item gid and object type. The three query methods
 * return gid lists, and the caller reports results through itemInserted, itemUpdated, itemDeleted
 * or itemErrored, which change the rows those queries read. Each method opens its own UnitOfWork
 * on the session's data layer, and each reporting method commits it before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Web;
using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Services;
using DevExpress.Xpo;
using Galtefen.Framework.Business.Model;

namespace Galtefen.JSMS.Business.Services.Replication
{
  /// <summary>
  /// ITEMTYPE must be one of the types handled by objectTypeFromType, or any method that reads
  /// myObjectType throws.
  /// </summary>
  public class ReplicationPartnerStatsManager<ITEMTYPE> where ITEMTYPE : BaseTRBO {
    ReplicationPartner _partner;
    AppSession _session;
    public ReplicationPartnerStatsManager(AppSession sess, ReplicationPartner partner) {
      _partner = partner;
      _session = sess;
    }
    public List<Guid> itemsToInsert() {
      using (var uow = new UnitOfWork(_session.dataLayer)) {
        // Only rows with replicatedTime set count as replicated, so a row created by itemErrored
        // alone leaves the item in the insert list, which is ordered oldest modifiedTime first.
        var repl_guids = uow.Query<ReplicatedItemStatus>()
          .Where(r => r.partner.id == _partner.id && r.replicatedTime != null)
          .Select(r => r.itemGuid);
        return uow.Query<ITEMTYPE>().Where(c => !repl_guids.Contains(c.gid)).OrderBy(c => c.modifiedTime).Select(c=>c.gid).ToList();
      }
    }
    public List<Guid> itemsToUpdate() {
      var guids = new List<Guid>();
      using (var uow = new UnitOfWork(_session.dataLayer)) {
        var stats_to_get = uow.Query<ReplicatedItemStatus>().Where(r => r.partner.id == _partner.id).Select(r => new { itemGuid = r.itemGuid, replicatedTime = r.replicatedTime, isErroring = r.isErroring });
        var items_to_get = uow.Query<ITEMTYPE>().Select(r => new { id = r.id, gid = r.gid, modifiedTime = r.modifiedTime, serialNumber = r.serialNumber });

        // Both queries are materialized and matched in memory, and each status row scans the item
        // list.
        var stats_arr = stats_to_get.ToList();
        var items_arr = items_to_get.ToList();
        foreach (var rg in stats_arr) {
          // For example, an item replicated at 10:00 and modified at 10:05 is picked; an item
          // unmodified since 10:00 is picked only while its status row is erroring.
          var item = items_arr.FirstOrDefault(c => c.gid == rg.itemGuid && (c.modifiedTime > rg.replicatedTime || rg.isErroring == true));
          if (item != null){
            guids.Add(item.gid);
          }
        }
      }
      return guids;
    }
    
    public List<Guid> itemsToDelete() {
      using (var uow = new UnitOfWork(_session.dataLayer)) {
        var item_guids = uow.Query<ITEMTYPE>().Select(c => c.gid);
        // Returns the guids this partner still holds as live for this type whose items no longer
        // exist locally.
        var repl_guids = uow.Query<ReplicatedItemStatus>().Where(r => r.partner.id == _partner.id && r.itemType == myObjectType && r.isDeleted == false && !item_guids.Contains(r.itemGuid)).Select(r => r.itemGuid);
        return repl_guids.ToList();
      }
    }

    public void itemInserted(ITEMTYPE item) {
      // Insert and update record the same success state, so both share one path.
      itemUpdated(item);
    }
    public void itemUpdated(ITEMTYPE item) {
      using (var uow = new UnitOfWork(_session.dataLayer)) {
        var partner_id = _partner.id;
        var item_gid = item.gid;
        var ris = uow.Query<ReplicatedItemStatus>().Where(ris => 
          ris.partner.id == partner_id
          && ris.itemGuid == item_gid
          && ris.itemType == myObjectType).FirstOrDefault();

        // The first success for an item creates its status row; the partner is refetched in this
        // UnitOfWork because XPO objects from another session cannot be assigned.
        if(ris == null){
          ris = new ReplicatedItemStatus(uow)
          {
            itemGuid = item.gid,
            itemType = myObjectType,
            partner = uow.GetObjectByKey<ReplicationPartner>(_partner.id),
          };
        }
        // Records the serial and time just sent and clears any earlier error, which drops the item
        // from itemsToUpdate until it is modified again.
        ris.replicatedSerial = item.serialNumber;
        ris.replicatedTime = DateTime.Now;
        ris.isErroring = false;
        ris.errorType = ReplicatedItemStatus.ReplicationErrorType.none;
        ris.lastErrorMessage = null;
        uow.CommitChanges();
      }
    }
    public void itemDeleted(Guid itemGid) {
      using (var uow = new UnitOfWork(_session.dataLayer)) {
        var partner_id = _partner.id;
        var ris = uow.Query<ReplicatedItemStatus>().Where(ris => 
          ris.partner.id == partner_id
          && ris.itemGuid == itemGid
          && ris.itemType == myObjectType).First();
        ris.replicatedTime = DateTime.Now;
        ris.replicatedSerial = "";
        // The row is kept and flagged rather than removed, which takes it out of itemsToDelete.
        ris.isDeleted = true;
        uow.CommitChanges();
      }

    }

    public void itemErrored(Guid itemGid, string errorMessage, ReplicatedItemStatus.ReplicationErrorType errorType) {
      using (var uow = new UnitOfWork(_session.dataLayer)) {
        var partner_id = _partner.id;
        var ris = uow.Query<ReplicatedItemStatus>().Where(ris => 
          ris.partner.id == partner_id
          && ris.itemGuid == itemGid
          && ris.itemType == myObjectType).FirstOrDefault();
        if(ris == null){
          // An error can arrive before any success; the new row has no replicatedTime, so the item
          // stays in itemsToInsert.
          ris = new ReplicatedItemStatus(uow) {
            partner = uow.GetObjectByKey<ReplicationPartner>(_partner.id),
            itemGuid = itemGid,
            itemType = myObjectType
          };
          ris.Save();
        }
        ris.lastErrorMessage = errorMessage;
        // itemsToUpdate returns erroring rows regardless of modifiedTime, so the item is retried
        // on the next pass.
        ris.isErroring = true;
        ris.errorType = errorType;
        uow.CommitChanges();
      }
    }

    public ReplicationObjectType myObjectType {
      get {
        return objectTypeFromType();
      }
    }
    public static ReplicationObjectType objectTypeFromType(){
        var type = typeof(ITEMTYPE);
        // Types are matched by exact equality, so a subclass of a listed type falls through to the
        // exception; for example, ITEMTYPE Product gives ReplicationObjectType.Product.
        if (type.Equals(typeof(Customer)))
        {
          return ReplicationObjectType.Customer;
        }
        else if (type.Equals(typeof(ProductVendor)))
        {
          return ReplicationObjectType.ProductVendor;
        }
        else if (type.Equals(typeof(WebCategory)))
        {
          return ReplicationObjectType.WebCategory;
        }
        else if (type.Equals(typeof(WebCategoryProductLink)))
        {
          return ReplicationObjectType.WebCategoryLink;
        }
        else if (type.Equals(typeof(Product)))
        {
          return ReplicationObjectType.Product;
        }
        else if (type.Equals(typeof(ProductWebQuantity)))
        {
          return ReplicationObjectType.ProductWebQuantity;
        }
        else
        {
          throw new Exception("Unknown object type");
        }
      }
    }
}
