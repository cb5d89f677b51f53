using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.System
{
    /// <summary>
    /// A node of the store's permission tree. The parent is sent by master id; null marks a root.
    /// </summary>
    [ReplicatedEntity(ReplicatedEntityType.Function, 1)]
    public class StoreFunctionDto : MemberwiseEquatable<StoreFunctionDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        public string Name { get; set; }
        public string FullyQualifiedName { get; set; }
        public int? ParentFunctionMasterId { get; set; }
    }
}
