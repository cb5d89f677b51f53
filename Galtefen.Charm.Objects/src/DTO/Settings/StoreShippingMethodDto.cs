/*
 * Describes one shipping method with a name, a code and a Price, keyed by MasterId and Gid and
 * carrying the same cloud and audit fields as the carrier type DTO.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using System;

namespace Galtefen.Charm.Objects.Dto.Settings
{
    public class StoreShippingMethodDto : MemberwiseEquatable<StoreShippingMethodDto>, IIdentifiedByMasterId, IIdentifiedByGid
    {
        public int MasterId { get; set; }
		public Guid Gid { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// Price is decimal, so an amount such as 4.10 is held exactly in base ten rather than as a
        /// binary approximation.
        /// </summary>
        public decimal Price { get; set; }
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
