/*
 * A batch of replicated entity payloads to store, with a flag saying whether to update the
 * checkpoint.
 */
using System.Collections.Generic;

namespace Galtefen.Charm.Objects.Replication
{
    public class ReplicationV3DataPutRequestDto
    {
        public bool UpdateCheckpoint { get; set; }
        public IEnumerable<ReplicationV3DataPayloadDto> Payload { get; set; }
    }
}
