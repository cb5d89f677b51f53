/*
 * One customer phone number with its type id, number text and extension, keyed by Gid.
 */
using System;

namespace Galtefen.Charm.Objects.Customers
{
    public class CustomerPhoneNumber
    {
        public Guid Gid { get; set; }
        public int PhoneTypeId { get; set; }
        public string Number { get; set; }
        public string Ext { get; set; }
    }
}
