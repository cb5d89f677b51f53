/*
 * A flattened row for listing customers: name parts, one address as plain strings, email, country,
 * and up to three phone numbers, each paired with a type string. It carries only MasterId as its
 * identifier and is tagged for replication as CustomerListView.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    [ReplicatedEntity(ReplicatedEntityType.CustomerListView, 1)]
    public class StoreCustomerListViewDto : MemberwiseEquatable<StoreCustomerListViewDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public string FullName { get; set; }

        public string Address { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string ZipCode { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// The numbered pairs are fixed slots, so a customer with more than three phone numbers
        /// cannot be fully shown in this row.
        /// </summary>
        public string PhoneNum1 { get; set; }

        public string PhoneType1 { get; set; }

        public string PhoneNum2 { get; set; }

        public string PhoneType2 { get; set; }

        public string PhoneNum3 { get; set; }

        public string PhoneType3 { get; set; }

        public string Country { get; set; }

    }
}
