using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.System
{
    /// <summary>
    /// A store security group as replicated to the cloud, with the function access rows it holds.
    /// </summary>
    [ReplicatedEntity(ReplicatedEntityType.CharmStoreGroup)]
    public class StoreGroupDto : MemberwiseEquatable<StoreGroupDto>, IStoreGroup, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        public Guid Gid { get; set; }
        public string Name { get; set; }
        public string Comments { get; set; }
        public bool IsCloudManaged { get; set; }
        public DateTime? CloudRevTime { get; set; }
        public IEnumerable<StoreGroupFunctionAccessDto> FunctionAccess { get; set; }
        public int? CreatedByMasterId { get; set; }
        public int? ModifiedByMasterId { get; set; }
        public DateTime? CreatedTime { get; set; }
        public DateTime? ModifiedTime { get; set; }
    }

    /// <summary>
    /// Whether a group may use one function, the function named by its fully qualified name.
    /// </summary>
    public class StoreGroupFunctionAccessDto : MemberwiseEquatable<StoreGroupFunctionAccessDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        public string FunctionFullyQualifiedName { get; set; }
        public bool Allowed { get; set; }
        public string Comments { get; set; }
        public int? CreatedByMasterId { get; set; }
        public int? ModifiedByMasterId { get; set; }
        public DateTime? CreatedTime { get; set; }
        public DateTime? ModifiedTime { get; set; }
    }
}
