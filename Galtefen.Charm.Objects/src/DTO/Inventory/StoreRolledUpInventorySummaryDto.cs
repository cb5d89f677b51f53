/*
 * Holds on-hand and on-order quantities for one product with no location field, tagged as a
 * validatable replicated RolledUpInventorySummary entity.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	[ReplicatedEntity (ReplicatedEntityType.RolledUpInventorySummary, 1, CanValidate = true)]
	public class StoreRolledUpInventorySummaryDto : MemberwiseEquatable<StoreRolledUpInventorySummaryDto>, IIdentifiedByMasterId {
		public int MasterId { get; set; }

		public int ProductMasterId { get; set; }

		public int QtyOnHand { get; set; }

		public int QtyOnOrder { get; set; }
	}
}
