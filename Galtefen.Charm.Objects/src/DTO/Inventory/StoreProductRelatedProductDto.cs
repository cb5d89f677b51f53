/*
 * Pairs a product with one related product, stored as the related product's MasterId beside its
 * own.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	public class StoreProductRelatedProductDto : MemberwiseEquatable<StoreProductRelatedProductDto>, IIdentifiedByMasterId {
		public int MasterId { get; set; }

		public int RelatedProductMasterId { get; set; }
	}
}
