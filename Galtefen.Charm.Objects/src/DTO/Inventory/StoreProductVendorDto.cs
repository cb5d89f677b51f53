/*
 * Describes a product vendor with its shipping addresses, addresses and phone numbers as child
 * collections, tagged as a validatable replicated ProductVendor entity identified by MasterId and
 * Gid. No logic runs here, and every collection stays null until assigned.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	[ReplicatedEntity (ReplicatedEntityType.ProductVendor, 20, CanValidate = true)]
	public class StoreProductVendorDto : MemberwiseEquatable<StoreProductVendorDto>, IIdentifiedByMasterId, IIdentifiedByGid {
		public Guid Gid { get; set; }

		public int MasterId { get; set; }

		/// <summary>
		/// LinearInch is nullable, so a vendor may carry no value at all rather than zero.
		/// </summary>
		public decimal? LinearInch { get; set; }

		public string CharmCloudVendorCode { get; set; }

		public string Code { get; set; }

		public string Name { get; set; }

		public string ContactFirstName { get; set; }

		public string ContactMiddleName { get; set; }

		public string ContactLastName { get; set; }

		public bool SendDataToBig { get; set; }

		public string BigVendorCode { get; set; }

		public IEnumerable<StoreProductVendorShippingAddressDto> ShippingAddresses { get; set; }

		public IEnumerable<StoreProductVendorAddressDto> Addresses { get; set; }

		public IEnumerable<StoreProductVendorPhoneNumberDto> PhoneNumbers { get; set; }

		/// <summary>
		/// ProductCategories is the obsolete Guid form; ProductCategoriesMasterIds is a separate
		/// int array set on its own, so their lengths and contents need not match.
		/// </summary>
		[Obsolete]
		public Guid [] ProductCategories { get; set; }

		public int [] ProductCategoriesMasterIds { get; set; }

		public bool SendToShopify { get; set; }

		[Obsolete ("To be removed, Use ModifiedBy_MasterId")]
		public Guid? ModifiedBy { get; set; }

		public int? ModifiedByMasterId { get; set; }

		[Obsolete ("To be removed, Use CreatedBy_MasterId")]
		public Guid? CreatedBy { get; set; }

		public int? CreatedByMasterId { get; set; }

		public DateTime? ModifiedTime { get; set; }

		public DateTime? CreatedTime { get; set; }

		public string Comments { get; set; }
	}
}
