/*
 * Outcome of storing a batch of replicated items. It holds the last sequence stored, error details
 * naming the failing sequence, master id and type, the entity counters and a wait time in seconds.
 */
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.Replication
{
    public class ReplicationV3PutItemsResultDto
    {
        public int? LastSuccessfullyUpdatedSequence { get; set; }
        public bool Errored { get; set; }
        public string ErrorMessage { get; set; }
        public int? ErrorSequence { get; set; }
        public int? ErrorMasterId { get; set; }
        /// <summary>
        /// Not nullable, so it holds the enum's default value unless set.
        /// </summary>
        public ReplicatedEntityType ErrorType { get; set; }
        public int EntitiesDeleted { get; set; }
        public int EntitiesUpdated { get; set; }
        public int EntitiesCreated { get; set; }
        public int EntitiesMatched { get; set; }
        public int WaitSeconds { get; set; }
    }
}
