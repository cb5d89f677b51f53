/*
 * A page of typed entities bounded by FirstId and LastId. The same list is also exposed as object
 * through the interface's explicit member.
 */
using System.Collections.Generic;

namespace Galtefen.Charm.Replication.Protocol.Objects
{
    public class ReplicationGetRangeResult<TEntity>: IReplicationGetRangeResult
    {
        public IEnumerable<TEntity> Entities { get; set; }

        object IReplicationGetRangeResult.Entities => Entities;

        public int FirstId { get; set; }

        public int LastId { get; set; }
    }
}
