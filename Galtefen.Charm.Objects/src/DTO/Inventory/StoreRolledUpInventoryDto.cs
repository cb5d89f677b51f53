/*
 * Holds on-hand and on-order quantities for one product at one product location, tagged as a
 * validatable replicated RolledUpInventory entity; the quantities are plain ints with no checks.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	[ReplicatedEntity (ReplicatedEntityType.RolledUpInventory, 1, CanValidate = true)]
	public class StoreRolledUpInventoryDto : MemberwiseEquatable<StoreRolledUpInventoryDto>, IIdentifiedByMasterId {
		public int MasterId { get; set; }

		public int ProductMasterId { get; set; }

		public int ProductLocationMasterId { get; set; }

		public int QtyOnHand { get; set; }

		public int QtyOnOrder { get; set; }
	}
}
