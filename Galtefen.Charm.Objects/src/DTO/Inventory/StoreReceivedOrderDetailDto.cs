/*
 * Holds one received order line behind IStoreReceivedOrderDetail; QtyOrdered and QtyReceived are
 * separate plain ints, so a line may show more or fewer received than ordered.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Inventory;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	public class StoreReceivedOrderDetailDto : MemberwiseEquatable<StoreReceivedOrderDetailDto>, IStoreReceivedOrderDetail {
		public Guid Gid { get; set; }

		public int MasterId { get; set; }

		public int? ProductMasterId { get; set; }

		public string StyleNumber { get; set; }

		public string Title { get; set; }

		public int QtyOrdered { get; set; }

		public int QtyReceived { get; set; }

		public decimal ItemCost { get; set; }

		public decimal TotalCost { get; set; }
	}
}
