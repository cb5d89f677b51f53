/*
 * Holds one vendor phone number with its extension; the phone type is kept both as an obsolete
 * Guid and as a nullable int MasterId.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	public class StoreProductVendorPhoneNumberDto : MemberwiseEquatable<StoreProductVendorPhoneNumberDto>, IIdentifiedByMasterId {
		public int MasterId { get; set; }

		[Obsolete]
		public Guid? PhoneType { get; set; }

		public int? PhoneTypeMasterId { get; set; }

		public string Number { get; set; }

		public string Ext { get; set; }
	}
}
