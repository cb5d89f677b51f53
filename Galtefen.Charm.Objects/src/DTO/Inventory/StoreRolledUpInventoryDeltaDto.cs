/*
 * Records a change in on-hand and on-order quantity for one product on a report date, tagged as a
 * validatable replicated entity; the deltas are signed ints, so they may be negative.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	[ReplicatedEntity (ReplicatedEntityType.RolledUpInventoryDelta, 1, CanValidate = true)]
	public class StoreRolledUpInventoryDeltaDto : MemberwiseEquatable<StoreRolledUpInventoryDeltaDto>, IIdentifiedByMasterId {
		public int MasterId { get; set; }

		public DateTime ReportDate { get; set; }

		public int ProductMasterId { get; set; }

		public int QtyOnHandDelta { get; set; }

		public int QtyOnOrderDelta { get; set; }
	}
}
