/*
 * Holds two record types that share the IReplicatedEntityRevisionLog shape.
 * ReplicatedEntityRevisionLogLatest is a lightweight XPO mapping onto the
 * viewReplicationEntityRevisionLogLatest view and is used only for reading.
 * ReplicatedEntityRevisionLog is the persisted entry that the saving delegate creates for each
 * revision.
 */
using System;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Replication.Local;
using Galtefen.JSMS.Business.Interfaces;
using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.Replication
{
	#region Remote Site Objects

	[Persistent("viewReplicationEntityRevisionLogLatest")]
	public class ReplicatedEntityRevisionLogLatest : XPLiteObject, IReplicatedEntityRevisionLog
    {
		public ReplicatedEntityRevisionLogLatest(Session sess) : base(sess)
		{
		}

		[Key] // we never call save so this does not matter...
		public int Id { get; set; }

		public ReplicatedEntityType EntityType { get; set; }
        public Guid EntityGuid { get; set; }
        public int Rev { get; set; }
        public string RevTime { get; set; }
        public bool Deleted { get; set; }
    }

	#endregion

	public class ReplicatedEntityRevisionLog : BaseDO, IReplicatedEntityRevisionLog
    {
        public ReplicatedEntityRevisionLog(Session sess) : base(sess)
        {
        }

        public ReplicatedEntityType EntityType { get; set; }
        public Guid EntityGuid { get; set; }
        public int Rev { get; set; }
        public string RevTime { get; set; }
        public bool Deleted { get; set; }

		/// <summary>
		/// Id is NonPersistent so XPO does not map it as a separate column. It only exposes the id
		/// field inherited from BaseDO, so this type matches the interface's Id.
		/// </summary>
		[NonPersistent]
        public int Id
		{
			get
			{
				return this.id;
			}
		}

	}
}
