/*
 * Links a product to one attribute option by MasterId; it has no fields beyond the two ids.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	public class StoreProductProductAttributeOptionDto : MemberwiseEquatable<StoreProductProductAttributeOptionDto>, IIdentifiedByMasterId {
		public int MasterId { get; set; }

		public int ProductAttributeOptionMasterId { get; set; }
	}
}
