/*
 * Describes one entity type's share of a replication validation job and points back at its job
 * through JobMasterId. Equality comes from MemberwiseEquatable and compares every property below,
 * so two rows that differ only in a counter or a timestamp are unequal.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.System
{
    /// <summary>
    /// The progress of one entity type within a validation job (JobMasterId).
    /// </summary>
    [ReplicatedEntity(ReplicatedEntityType.RepV3ValidationJobEntity, 1)]
    public class StoreRepV3ValidationJobEntityDto : MemberwiseEquatable<StoreRepV3ValidationJobEntityDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        public int JobMasterId { get; set; }
        /// <summary>
        /// Both the enum value and its name as text are carried, and both take part in equality.
        /// </summary>
        public ReplicatedEntityType EntityType { get; set; }
        public string EntityTypeName { get; set; }
        public int Checkpoint { get; set; }
        public int TotalEntities { get; set; }
        public int Matched { get; set; }
        public int Created { get; set; }
        public int Updated { get; set; }
        public int Deleted { get; set; }
        public DateTime? StartedAt { get; set; }
        public DateTime? EndedAt { get; set; }
        public int? StartSequence { get; set; }
        public int? EndSequence { get; set; }
        public DateTime? FirstErroredAt { get; set; }
        public DateTime? LastErroredAt { get; set; }
        /// <summary>
        /// Kept alongside the first and last error times; nothing here resets it.
        /// </summary>
        public int ConsecutiveErrors { get; set; }
        public string ErrorMessage { get; set; }
    }
}
