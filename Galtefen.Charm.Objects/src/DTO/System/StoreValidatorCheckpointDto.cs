using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.System
{
    /// <summary>
    /// How far a store validator has got: the sequence it reached and the counts of matched,
    /// created, updated and deleted records.
    /// </summary>
    [ReplicatedEntity(ReplicatedEntityType.ValidatorCheckpoint, 1)]
    public class StoreValidatorCheckpointDto : MemberwiseEquatable<StoreValidatorCheckpointDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        public string Validator { get; set; }
        public DateTime? TimeStarted { get; set; }
        public DateTime? TimeCompleted { get; set; }
        public int CurrentSequence { get; set; }
        public int Matched { get; set; }
        public int Created { get; set; }
        public int Updated { get; set; }
        public int Deleted { get; set; }
    }
}
