/*
 * Carries a single Key and Value string pair tagged as a ReplicatedEntity of type SystemValue;
 * both strings are null on a fresh instance despite their non-nullable types.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.Dto.Settings
{
    [ReplicatedEntity(ReplicatedEntityType.SystemValue, 1)]
    public class StoreSystemValueDto : MemberwiseEquatable<StoreSystemValueDto>, IIdentifiedByMasterId
	{
        public int MasterId { get; set; }
        public string Key { get; set; } = null!;
        public string Value { get; set; } = null!;
    }
}
