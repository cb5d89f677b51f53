/*
 * Describes one tax rate entry tagged as a ReplicatedEntity of type TaxTable, with a primary Rate,
 * a separate SecondaryTaxRate and default and active flags. It declares a Gid but implements only
 * IIdentifiedByMasterId, not IIdentifiedByGid.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using System;

namespace Galtefen.Charm.Objects.Dto.Management
{
    [ReplicatedEntity(ReplicatedEntityType.TaxTable, 20)]
    public class StoreTaxTableDto : MemberwiseEquatable<StoreTaxTableDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
		public Guid Gid { get; set; }
        /// <summary>
        /// State is an obsolete Guid link with StateMasterId as its int? counterpart; the bare
        /// Obsolete attribute warns on use without a message.
        /// </summary>
        [Obsolete] public Guid? State { get; set; }
		public int? StateMasterId { get; set; }
        public decimal Rate { get; set; }
		public bool IsDefaultRate { get; set; }
		public bool IsActive { get; set; }
        public string? Descrip { get; set; }
		public decimal SecondaryTaxRate { get; set; }
        [Obsolete("To be removed, Use ModifiedBy_MasterId")] public Guid? ModifiedBy { get; set; }
		public int? ModifiedByMasterId { get; set; }
		[Obsolete("To be removed, Use CreatedBy_MasterId")] public Guid? CreatedBy { get; set; }
        public int? CreatedByMasterId { get; set; }
        public DateTime? ModifiedTime { get; set; }
        public DateTime? CreatedTime { get; set; }
        public string? Comments { get; set; }        
    }
}
