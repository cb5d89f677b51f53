/*
 * Carries one customer address as plain settable properties with no logic of its own. Address
 * type, county, state, city, international city, country and province are nullable Guids, while
 * name, the three address lines, phone and zip are strings.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using System;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    public class CustomerAddressDto : MemberwiseEquatable<CustomerAddressDto>, IIdentifiedByGid
    {
        public Guid Gid { get; set; }

        public bool IsPrimary { get; set; }

        public Guid? AddressType { get; set; }

        public string AddressDescription { get; set; }

        public string Name { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string PhoneNumber { get; set; }

        public Guid? County { get; set; }

        public Guid? State { get; set; }

        public Guid? City { get; set; }

        /// <summary>
        /// Stored next to City; nothing in this class ties either one to IsInternational.
        /// </summary>
        public Guid? CityInternational { get; set; }

        public Guid? Country { get; set; }

        public Guid? Province { get; set; }

        public string ZipCode { get; set; }

        public bool IsInternational { get; set; }
    }
}
