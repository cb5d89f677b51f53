/*
 * Pairs a product with one suggested product, kept as that product's MasterId beside its own.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	public class StoreProductSuggestedProductDto : MemberwiseEquatable<StoreProductSuggestedProductDto>, IIdentifiedByMasterId {
		public int MasterId { get; set; }

		public int SuggestedProductMasterId { get; set; }
	}
}
