/*
 * Holds one customer address: free-text lines and a phone, a primary flag, and place references as
 * nullable int ids beside a zip code and an international flag.
 */
using System;

namespace Galtefen.Charm.Objects.Customers
{
    public class CustomerAddress
    {
        public Guid Gid { get; set; }
        public bool IsPrimary { get; set; }

        public int? AddressTypeId { get; set; }
        public string AddressDescription { get; set; }
        public string Name { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Each place id is nullable, so an unset county, state, city, country or province is null
        /// rather than 0.
        /// </summary>
        public int? CountyId { get; set; }
        public int? StateId { get; set; }
        public int? CityId { get; set; }
        public int? CityInternationalId { get; set; }
        public int? CountryId { get; set; }
        public int? ProvinceId { get; set; }
        public string ZipCode { get; set; }

        public bool IsInternational { get; set; }

    }
}
