/*
 * Carries one product attribute as a property bag tagged as a ReplicatedEntity of type
 * ProductAttribute, identified by both an int MasterId and a Guid Gid, with equality from its
 * MemberwiseEquatable base. Its choices travel nested as StoreProductAttributeOptionDto items,
 * followed by cloud-management and audit fields.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using System;
using System.Collections.Generic;

namespace Galtefen.Charm.Objects.Dto.Inventory
{
    [ReplicatedEntity(ReplicatedEntityType.ProductAttribute, 20)]
    public class StoreProductAttributeDto : MemberwiseEquatable<StoreProductAttributeDto>, IIdentifiedByMasterId, IIdentifiedByGid
	{
        public int MasterId { get; set; }
		public Guid Gid { get; set; }
        public string Name { get; set; }
        public IEnumerable<StoreProductAttributeOptionDto>? Options { get; set; } //CompletelyCached: ignore
        public bool IsCloudManaged { get; set; }
        public DateTime? CloudRevTime { get; set; }
        /// <summary>
        /// Each obsolete Guid author field has an int? MasterId twin on the next line; reading or
        /// writing the Guid form makes the compiler warn.
        /// </summary>
        [Obsolete("To be removed, Use ModifiedBy_MasterId")] public Guid? ModifiedBy { get; set; }
        public int? ModifiedByMasterId { get; set; }
        [Obsolete("To be removed, Use CreatedBy_MasterId")] public Guid? CreatedBy { get; set; }
        public int? CreatedByMasterId { get; set; }
        public DateTime? ModifiedTime { get; set; }
        public DateTime? CreatedTime { get; set; }
        public string? Comments { get; set; }
    }
}
