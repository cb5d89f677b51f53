/*
 * Acknowledges one validation queue entry, identified only by its Gid.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.StoreApi
{
    public class StoreReplicationV3ValidationRequestQueueAckDto
    {
        public Guid Gid { get; set; }
    }
}
