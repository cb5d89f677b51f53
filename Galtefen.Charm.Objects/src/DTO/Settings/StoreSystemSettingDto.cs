/*
 * Stores one named system setting as a Setting and Value string pair, tagged as a ReplicatedEntity
 * of type SystemSetting and keyed only by MasterId. Both strings start null until assigned.
 * IsCloudManaged is bool? here, so null is a third state distinct from false.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using System;

namespace Galtefen.Charm.Objects.Dto.Settings
{
    [ReplicatedEntity(ReplicatedEntityType.SystemSetting, 1)]
    public class StoreSystemSettingDto : MemberwiseEquatable<StoreSystemSettingDto>, IIdentifiedByMasterId
	{
        public int MasterId { get; set; }
        public string Setting { get; set; } = null!;
        public string Value { get; set; } = null!;
        public int? ModifiedByMasterId { get; set; }
        public int? CreatedByMasterId { get; set; }
        public DateTime? ModifiedTime { get; set; }
        public DateTime? CreatedTime { get; set; }
        public string? Comments { get; set; }
        public bool? IsCloudManaged { get; set; }
        public DateTime? CloudRevTime { get; set; }
    }
}
