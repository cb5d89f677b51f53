/*
 * Holds one purchase order line as a sealed property bag behind IStorePurchaseOrderDetail.
 * ItemCost and TotalCost are set independently, so nothing here keeps TotalCost equal to
 * QtyOrdered times ItemCost.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Inventory;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	public sealed class StorePurchaseOrderDetailDto : MemberwiseEquatable<StorePurchaseOrderDetailDto>, IStorePurchaseOrderDetail {
		public Guid Gid { get; set; }

		public int MasterId { get; set; }

		[Obsolete]
		public Guid ProductGid { get; set; }

		public int? ProductMasterId { get; set; }

		public string StyleNumber { get; set; }

		public string Title { get; set; }

		public int QtyOrdered { get; set; }

		public decimal ItemCost { get; set; }

		public decimal TotalCost { get; set; }
	}
}
