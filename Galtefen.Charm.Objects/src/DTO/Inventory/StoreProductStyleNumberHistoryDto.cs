/*
 * Holds one style number history entry; LastActiveDate is nullable, so an entry may carry no date
 * at all.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	public class StoreProductStyleNumberHistoryDto : MemberwiseEquatable<StoreProductStyleNumberHistoryDto>, IIdentifiedByMasterId {
		public int MasterId { get; set; }

		public DateTime? LastActiveDate { get; set; }

		public string StyleNumber { get; set; }
	}
}
