/*
 * Holds one line of a store e-commerce order as plain settable properties with no logic;
 * ProductMasterId is nullable, so a line may carry no product reference.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.ECom {
	public class StoreEComOrderDetailDto : MemberwiseEquatable<StoreEComOrderDetailDto>, IIdentifiedByMasterId {
		public int MasterId { get; set; }

		public int SiteOrderDetailMasterId { get; set; }

		public int? ProductMasterId { get; set; }

		public int QtyOrdered { get; set; }

		public decimal UnitSalePrice { get; set; }

		public decimal UnitTax { get; set; }

		public decimal UnitSecondaryTax { get; set; }

		public decimal UnitListPrice { get; set; }
	}
}
