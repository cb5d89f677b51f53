/*
 * An address attached to a transaction and typed by StoreTransactionAddressType. It has the same
 * name, line, phone and location fields as StoreCustomerAddressDto, but uses only int MasterId
 * references and has no Obsolete Guid forms, primary flag, description or municipality.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.Dto.Transactions
{
    public class StoreTransactionAddressDto : MemberwiseEquatable<StoreTransactionAddressDto>, IIdentifiedByMasterId, IIdentifiedByGid
    {
        public Guid Gid { get; set; }

        public int MasterId { get; set; }

        public StoreTransactionAddressType AddressType { get; set; }

        public string Name { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string PhoneNumber { get; set; }

        public int? StateMasterId { get; set; }

        public int? CityMasterId { get; set; }

        public int? CityInternationalMasterId { get; set; }

        public int? CountryMasterId { get; set; }

        public int? ProvinceMasterId { get; set; }

        public string ZipCode { get; set; }

        public bool IsInternational { get; set; }

    }
}
