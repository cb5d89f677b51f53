/*
 * Describes one validation queue entry by Gid and an optional integer EntityType.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.StoreApi
{
    public class StoreReplicationV3ValidationRequestQueueDto
    {
        public Guid Gid { get; set; }
        public int? EntityType { get; set; }
    }
}
