/*
 * One customer phone number held as a string, with an optional extension string and a phone type
 * given both as an Obsolete Guid and as a nullable int MasterId.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using System;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    public class StoreCustomerPhoneNumberDto : MemberwiseEquatable<StoreCustomerPhoneNumberDto>, IIdentifiedByGid, IIdentifiedByMasterId
    {
        public Guid Gid { get; set; }

        public int MasterId { get; set; }

        [Obsolete]
        public Guid? PhoneType { get; set; }

        public int? PhoneTypeMasterId { get; set; }

        public string Number { get; set; }

        public string Ext { get; set; }
    }
}
