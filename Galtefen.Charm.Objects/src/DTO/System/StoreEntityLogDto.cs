using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.System
{
    /// <summary>
    /// One entry of the store's entity log: a message about the record EntityGid of kind
    /// RefEntityType.
    /// </summary>
    [ReplicatedEntity(ReplicatedEntityType.EntityLog)]
    public class StoreEntityLogDto : MemberwiseEquatable<StoreEntityLogDto>, IStoreEntityLog, IIdentifiedByGid
    {
        public Guid Gid { get; set; }
        public ReplicatedEntityType RefEntityType { get; set; }
        public Guid EntityGid { get; set; }
        public string Source { get; set; }
        public DateTime TimeStamp { get; set; }
        public string Message { get; set; }
    }
}
