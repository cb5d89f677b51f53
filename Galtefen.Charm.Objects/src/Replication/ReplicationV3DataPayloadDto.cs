/*
 * One replicated entity in transit: its entity type, master sequence, master id and its data as a
 * string.
 */
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.Replication
{
    public class ReplicationV3DataPayloadDto
    {
        public ReplicatedEntityType Type { get; set; }
        public int MasterSeq { get; set; }
        public int MasterId { get; set; }
        public string Data { get; set; }
    }
}
