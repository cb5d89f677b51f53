/*
 * Base for business objects that carry a replication identity but are not stored themselves. Each
 * instance gets a random Gid when it is constructed and an optional Rev string, and both are
 * changed through SetPropertyValue. EntityType reports PurchaseOrder for every instance.
 */
using System;
using Galtefen.Framework.Business;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model.Base_Types
{
    [NonPersistent]
    public class ReplicatedEntity : BaseBO
    {
        private Guid _gid = System.Guid.NewGuid();
        private string _rev;
        
        public ReplicatedEntity(Session sess) : base(sess) { }

        public System.Guid Gid
        {
            get { return _gid; }
            set { SetPropertyValue<System.Guid>("Gid", ref _gid, value); }
        }

        public string Rev
        {
            get { return _rev; }
            set { SetPropertyValue<string>("Rev", ref _rev, value); }
        }

        [NonPersistent]
        public ReplicatedEntityType EntityType
        {
            // The property is not virtual, is not stored, and returns this constant whatever the
            // subclass is.
            get { return ReplicatedEntityType.PurchaseOrder; }
        }

        
    }

    public enum ReplicatedEntityType { PurchaseOrder = 1 }
}
