/*
 * Identifies one replicated entity by its type, master id and master sequence.
 */
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.Replication
{
    public class ReplicationV3VerificationDto
    {
        public ReplicatedEntityType Type { get; set; }
        public int MasterId { get; set; }
        public int MasterSeq { get; set; }
    }
}
