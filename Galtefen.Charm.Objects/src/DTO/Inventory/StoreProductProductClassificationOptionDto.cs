/*
 * Links a product to one classification option, holding only its own MasterId and the option's
 * MasterId as ints.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	public class StoreProductProductClassificationOptionDto : MemberwiseEquatable<StoreProductProductClassificationOptionDto>, IIdentifiedByMasterId {
		public int MasterId { get; set; }

		public int ProductClassificationOptionMasterId { get; set; }
	}
}
