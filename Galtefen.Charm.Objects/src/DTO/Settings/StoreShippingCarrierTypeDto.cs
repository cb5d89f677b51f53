/*
 * Names one shipping carrier type, keyed by MasterId and Gid, with cloud-management and audit
 * fields; unlike the tax table DTO it carries no ReplicatedEntity attribute.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using System;

namespace Galtefen.Charm.Objects.Dto.Settings
{
    public class StoreShippingCarrierTypeDto : MemberwiseEquatable<StoreShippingCarrierTypeDto>, IIdentifiedByMasterId, IIdentifiedByGid
    {
        public int MasterId { get; set; }
		public Guid Gid { get; set; }
        /// <summary>
        /// Name has no initializer, so a new instance starts with Name null.
        /// </summary>
        public string Name { get; set; }
        public bool IsCloudManaged { get; set; }
        public DateTime? CloudRevTime { get; set; }
        [Obsolete("To be removed, Use ModifiedBy_MasterId")] public Guid? ModifiedBy { get; set; }
		public int? ModifiedByMasterId { get; set; }
        [Obsolete("To be removed, Use CreatedBy_MasterId")] public Guid? CreatedBy { get; set; }
        public int? CreatedByMasterId { get; set; }
        public DateTime? ModifiedTime { get; set; }
        public DateTime? CreatedTime { get; set; }
        public string? Comments { get; set; }
    }
}
