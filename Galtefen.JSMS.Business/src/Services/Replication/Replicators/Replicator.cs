/*
 * Generic base that pushes local objects of one type to a replication partner. replicateItems asks
 * a ReplicationPartnerStatsManager for the gids to insert or update and loads each object by gid.
 * It passes each object to the subclass's replicateInsert or replicateUpdate, then reports the
 * outcome back through the manager as an error or a success. replicateDeletes gets deletion gids
 * the same way and passes each to replicateDelete without recording outcomes. partner, service and
 * ticket are read when these loops run, not at construction, since each loop builds its own
 * manager from partner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Model;
using Galtefen.Framework.Business.Services;
using Galtefen.JSMS.Business.Interfaces.Services.v11;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using NLog;
using System.ServiceModel;

namespace Galtefen.JSMS.Business.Services.Replication.Replicators
{
    public class Replicator<ITEMTYPE> : Manager where ITEMTYPE :BaseTRBO
    {

        private static Logger _logger = LogManager.GetCurrentClassLogger();
               
        public Galtefen.JSMS.Business.Interfaces.Services.v11.IWebInterfaceService service { set; get; }

        private ReplicationPartnerStatsManager<ITEMTYPE> _rpsm;
        public Galtefen.JSMS.Business.Model.ReplicationPartner partner { set; get; }
        public string ticket { set; get; }
        /// <summary>
        /// Set again for each item inside replicateItems. A null value after an item means that
        /// item succeeded.
        /// </summary>
        protected string error_message;

        public Replicator(AppSession sess) : base(sess) {
            _rpsm = new ReplicationPartnerStatsManager<ITEMTYPE>(base.appSession, partner);
        }

        
        public Replicator(AppSession sess, ReplicationPartnerStatsManager<ITEMTYPE> rpsm) : base(sess) {
            _rpsm = rpsm;
        }

        
        



        public virtual void replicateInserts() { replicateItems(true); }
        public virtual void replicateUpdates() { replicateItems(false); }
        public virtual void replicateDeletes()
        {
            // A new manager for each call picks up whatever partner is set at that moment.
            ReplicationPartnerStatsManager<ITEMTYPE> rpsm = new ReplicationPartnerStatsManager<ITEMTYPE>(base.appSession, partner);

            List<Guid> to_delete = rpsm.itemsToDelete();
            if (to_delete.Count > 0)
            {
                _logger.Info("{0} to delete", to_delete.Count);
                foreach (Guid del in to_delete)
                {
                    replicateDelete(del);
                }
            }
        }

        /// <summary>
        /// inserts true takes gids from itemsToInsert; false takes them from itemsToUpdate. Each
        /// item is handled the same way after that.
        /// </summary>
        public void replicateItems(bool inserts)
        {
            ReplicationPartnerStatsManager<ITEMTYPE> rpsm = new ReplicationPartnerStatsManager<ITEMTYPE>(base.appSession, partner);

            List<Guid> itemsToReplicate;
            if (inserts)
            {
                itemsToReplicate = rpsm.itemsToInsert();
            }
            else
            {
                itemsToReplicate = rpsm.itemsToUpdate();
            }

            if (itemsToReplicate.Count > 0)
            {
                _logger.Info("{0} items found for {1}", itemsToReplicate.Count, inserts ? "Insert" : "Update");
                foreach (System.Guid gid in itemsToReplicate)
                {
                    ITEMTYPE thing = null;
                    try
                    {
                        thing = getByGid(gid);

                        // Reset for each item so a previous item's failure does not mark this one
                        // as errored.
                        error_message = null;
                        if (thing == null)
                        {
                            error_message = "Unable to find item";
                        }
                        else
                        {
                            bool result;
                            if (inserts)
                            {
                                result = replicateInsert(thing);
                            }
                            else
                            {
                                result = replicateUpdate(thing);
                            }

                            // A false result from the service counts as a failure. The base
                            // replicateInsert and replicateUpdate return false, so a subclass that
                            // overrides neither records every item as errored.
                            if (!result)
                            {
                                error_message = "Service method returned false";
                            }
                        }
                    }
                    catch( System.Exception e )
                    {
                        error_message = string.Format("Unexpected Exception : {0}", e.Message);
                        _logger.WarnException("Exception while replicating", e);
                    }

                    if (error_message != null)
                    {
                        // Failures found in this loop are always recorded as exportError.
                        rpsm.itemErrored(gid, error_message, ReplicatedItemStatus.ReplicationErrorType.exportError);
                    }
                    else
                    {
                        // Called after successful updates as well as inserts.
                        rpsm.itemInserted(thing);
                        
                    }
                }
            }
        }

        /// <summary>
        /// Overridable hooks. By default inserts and updates report failure, while receiving and
        /// deleting do nothing.
        /// </summary>
        public virtual void receiveItems() { }
        public virtual bool replicateInsert(ITEMTYPE itemToReplicate) { return false; }
        public virtual bool replicateUpdate(ITEMTYPE itemToReplicate) { return false; }
        public virtual void replicateDelete(Guid itemGuid) { }




        /// <summary>
        /// Returns null when no stored object has gid g; replicateItems turns that into "Unable to
        /// find item".
        /// </summary>
        protected ITEMTYPE getByGid(Guid g) { return storage<ITEMTYPE>().FirstOrDefault(i => i.gid == g); } 
        /// <summary>
        /// Puts the message and the stack trace together into error_message.
        /// </summary>
        protected void setErrorFromException(Exception e) { error_message = string.Format("Exception: {0}\n Trace: {1}", e.Message, e.StackTrace); }
    }

}
