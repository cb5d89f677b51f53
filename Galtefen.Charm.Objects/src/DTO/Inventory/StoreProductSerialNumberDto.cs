/*
 * Holds one product serial number with a flag for whether it has sold; Number may be null.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	public class StoreProductSerialNumberDto : MemberwiseEquatable<StoreProductSerialNumberDto>, IIdentifiedByMasterId {
		public int MasterId { get; set; }

		public string Number { get; set; }

		public bool HasSold { get; set; }
	}
}
