/*
 * Holds one vendor address as settable properties identified by both MasterId and Gid. Each
 * geographic reference comes twice, as a nullable Guid and a nullable int MasterId, and nothing
 * here keeps the two in step.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	public class StoreProductVendorAddressDto : MemberwiseEquatable<StoreProductVendorAddressDto>, IIdentifiedByMasterId, IIdentifiedByGid {
		public Guid Gid { get; set; }

		public int MasterId { get; set; }

		public bool IsPrimary { get; set; }

		public Guid? AddressType { get; set; }

		public int? AddressTypeMasterId { get; set; }

		public string AddressDescription { get; set; }

		public string Name { get; set; }

		public string Address1 { get; set; }

		public string Address2 { get; set; }

		public string Address3 { get; set; }

		public string PhoneNumber { get; set; }

		public Guid? State { get; set; }

		public int? StateMasterId { get; set; }

		public Guid? City { get; set; }

		public int? CityMasterId { get; set; }

		/// <summary>
		/// City and CityInternational are separate reference pairs; IsInternational is a plain
		/// flag, and this class does not tie it to which pair is filled.
		/// </summary>
		public Guid? CityInternational { get; set; }

		public int? CityInternationalMasterId { get; set; }

		public Guid? Country { get; set; }

		public int? CountryMasterId { get; set; }

		public Guid? Province { get; set; }

		public int? ProvinceMasterId { get; set; }

		public string ZipCode { get; set; }

		public bool IsInternational { get; set; }
	}
}
