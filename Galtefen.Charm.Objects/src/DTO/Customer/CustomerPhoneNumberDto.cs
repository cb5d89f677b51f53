/*
 * Holds one customer phone number as text, with a separate extension string and an optional
 * phone-type Guid, identified by Gid.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using System;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    public class CustomerPhoneNumberDto : MemberwiseEquatable<CustomerPhoneNumberDto>, IIdentifiedByGid
    {
        public Guid Gid { get; set; }

        public Guid? PhoneType { get; set; }

        public string Number { get; set; }

        public string Ext { get; set; }
    }
}
