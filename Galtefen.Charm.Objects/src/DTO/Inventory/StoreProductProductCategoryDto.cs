/*
 * Links a product to one product category, holding only its own MasterId and the category's
 * MasterId.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	public class StoreProductProductCategoryDto : MemberwiseEquatable<StoreProductProductCategoryDto>, IIdentifiedByMasterId {
		public int MasterId { get; set; }

		public int ProductCategoryMasterId { get; set; }
	}
}
