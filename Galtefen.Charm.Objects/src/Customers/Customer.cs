/*
 * Plain data holder for a customer: name parts, email, an identification type code and number, a
 * company name, and the customer's addresses and phone numbers as sequences of the classes beside
 * it.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.Charm.Objects.Customers
{
    public class Customer
    {
        public Guid Gid { get; set; }
        /// <summary>
        /// Left unset, this is 0, which is CustomerType.None.
        /// </summary>
        public CustomerType CustomerType { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        public string IdentificationTypeCode { get; set; }
        public string IdentificationNumber { get; set; }
        public string CompanyName { get; set; }

        public IEnumerable<CustomerAddress> Addresses { get; set; }

        public IEnumerable<CustomerPhoneNumber> PhoneNumbers { get; set; }
    }
}
