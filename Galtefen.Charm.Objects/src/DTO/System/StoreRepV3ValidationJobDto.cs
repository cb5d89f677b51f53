using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.System
{
    /// <summary>
    /// A full replication validation job of the store; its per-entity progress is replicated
    /// separately as StoreRepV3ValidationJobEntityDto.
    /// </summary>
    [ReplicatedEntity(ReplicatedEntityType.RepV3ValidationJob, 1)]
    public class StoreRepV3ValidationJobDto : MemberwiseEquatable<StoreRepV3ValidationJobDto>, IIdentifiedByMasterId, IIdentifiedByGid
    {
        public int MasterId { get; set; }
        public Guid Gid { get; set; }
        public RepV3ValidationJobStatus Status { get; set; }
        public DateTime? CreatedAt { get; set; }
        public DateTime? StartedAt { get; set; }
        public DateTime? EndedAt { get; set; }
        public int? StartSequence { get; set; }
        public int? EndSequence { get; set; }
    }
}
