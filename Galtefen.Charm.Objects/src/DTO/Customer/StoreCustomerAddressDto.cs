/*
 * Holds one customer address: a primary flag, a name and free-text lines, a phone number and
 * location references. Each lookup (address type, state, city, international city, country,
 * province) appears as an Obsolete Guid plus a nullable int MasterId, while MunicipalityMasterId
 * exists only in the int form.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    public class StoreCustomerAddressDto : MemberwiseEquatable<StoreCustomerAddressDto>, IIdentifiedByMasterId, IIdentifiedByGid
    {
        public Guid Gid { get; set; }

        public int MasterId { get; set; }

        /// <summary>
        /// Only a per-address bool; nothing in this class stops several entries in
        /// StoreCustomerDto.Addresses from setting it.
        /// </summary>
        public bool IsPrimary { get; set; }

        [Obsolete]
        public Guid? AddressType { get; set; }

        public int? AddressTypeMasterId { get; set; }

        public string AddressDescription { get; set; }

        public string Name { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string PhoneNumber { get; set; }

        [Obsolete]
        public Guid? State { get; set; }

        public int? StateMasterId { get; set; }

        [Obsolete]
        public Guid? City { get; set; }

        public int? CityMasterId { get; set; }

        [Obsolete]
        public Guid? CityInternational { get; set; }

        public int? CityInternationalMasterId { get; set; }

        [Obsolete]
        public Guid? Country { get; set; }

        public int? CountryMasterId { get; set; }

        [Obsolete]
        public Guid? Province { get; set; }

        public int? ProvinceMasterId { get; set; }

        public int? MunicipalityMasterId { get; set; }

        public string ZipCode { get; set; }

        /// <summary>
        /// A flag kept beside both CityMasterId and CityInternationalMasterId; the class does not
        /// tie it to which of the two is set.
        /// </summary>
        public bool IsInternational { get; set; }
    }
}
