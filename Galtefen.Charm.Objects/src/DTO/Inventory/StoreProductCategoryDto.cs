/*
 * Store-side product category with a code and name, identified by MasterId and Gid, with
 * cloud-management fields, audit users and times, and comments; tagged for replication as
 * ProductCategory.
 */
using System;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.Dto.Inventory
{
    [ReplicatedEntity(ReplicatedEntityType.ProductCategory, 20)]
    public class StoreProductCategoryDto : Equ.MemberwiseEquatable<StoreProductCategoryDto>, IIdentifiedByMasterId, IIdentifiedByGid
    {
        public int MasterId { get; set; }
        public Guid Gid { get; set; }

        public string Code { get; set; }
        public string Name { get; set; }

        public bool IsCloudManaged { get; set; }
        public DateTime? CloudRevTime { get; set; }

        /// <summary>
        /// Both Guid audit fields are Obsolete, so any use of them warns at build time; the int
        /// MasterId fields beside them hold the user reference instead.
        /// </summary>
        [Obsolete("To be removed, Use ModifiedBy_MasterId")] public Guid? ModifiedBy { get; set; }
        public int? ModifiedByMasterId { get; set; }

        [Obsolete("To be removed, Use CreatedBy_MasterId")] public Guid? CreatedBy { get; set; }
        public int? CreatedByMasterId { get; set; }

        public DateTime? ModifiedTime { get; set; }
        public DateTime? CreatedTime { get; set; }

        public string Comments { get; set; }
    }
}
