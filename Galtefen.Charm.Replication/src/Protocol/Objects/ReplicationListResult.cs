/*
 * A page of entity revisions bounded by FirstId and LastId.
 */
using System.Collections.Generic;

namespace Galtefen.Charm.Replication.Protocol.Objects
{
    public class ReplicationListResult
    {
        public int FirstId { get; set; }
        public int LastId { get; set; }
        public IEnumerable<IReplicatedEntityRevision> Revisions { get; set; }
    }
}
