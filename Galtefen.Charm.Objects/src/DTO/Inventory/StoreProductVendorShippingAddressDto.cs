/*
 * Holds one vendor shipping address code and name behind IStoreProductVendorShippingAddress,
 * identified by both MasterId and Gid, with no other logic.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Inventory;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	public class StoreProductVendorShippingAddressDto : MemberwiseEquatable<StoreProductVendorShippingAddressDto>, IStoreProductVendorShippingAddress {
		public int MasterId { get; set; }
		public Guid Gid { get; set; }

		public string EdiAddressCode { get; set; }

		public string AddressName { get; set; }
	}
}
