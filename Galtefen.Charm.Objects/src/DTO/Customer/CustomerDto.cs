/*
 * Gathers a full customer record into one object: names and number, contact and identification
 * fields, tax type, credit settings, free-text descriptive fields including one per finger of each
 * hand, and audit data. Child records are held as IEnumerable collections of the sibling address,
 * phone, milestone, wishlist and credit log DTOs, so one instance carries the whole set. Unlike
 * those children it has a Gid but does not implement IIdentifiedByGid.
 */
using Galtefen.Charm.Objects.Customers;
using Galtefen.Charm.Objects.Equ;
using System;
using System.Collections.Generic;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    public class CustomerDto : MemberwiseEquatable<CustomerDto>
    {
        public Guid Gid { get; set; }

        public CustomerType CustomerType { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string MiddleName { get; set; }

        public string Prefix { get; set; }

        public string Suffix { get; set; }

        public string Number { get; set; }

        /// <summary>
        /// A stored value of its own; nothing here builds it from the name parts.
        /// </summary>
        public string FullName { get; set; }

        public string EmailAddress { get; set; }

        public Guid? IdentificationType { get; set; }

        public string IdentificationNumber { get; set; }

        public string CompanyName { get; set; }

        public string Gender { get; set; }

        public Guid? CustomerTaxType { get; set; }

        public string Nationality { get; set; }

        public DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// No initializer, so each of these collections is null until a caller assigns one.
        /// </summary>
        public IEnumerable<CustomerAddressDto> Addresses { get; set; }

        public IEnumerable<CustomerPhoneNumberDto> PhoneNumbers { get; set; }

        public IEnumerable<CustomerMilestoneDto> Milestones { get; set; }

        public IEnumerable<CustomerWishlistItemDto> WishlistItems { get; set; }

        public IEnumerable<CustomerCreditLogDto> CreditLogEnties { get; set; }

        /// <summary>
        /// Separate from EmailAddress above; this class does not keep the two in step.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Plain values; nothing here checks the balance against the limit or CreditEnabled.
        /// </summary>
        public decimal CreditLimit { get; set; }

        public bool CreditEnabled { get; set; }

        public decimal CreditBalance { get; set; }

        public string EyeColor { get; set; }

        public string HairColor { get; set; }

        public string Color { get; set; }

        public string Precaution { get; set; }

        public string Structure { get; set; }

        public string Bracelet { get; set; }

        public string Necklace { get; set; }

        public string Notes { get; set; }

        public string Height { get; set; }

        public string RightHandThumb { get; set; }

        public string RightHandIndex { get; set; }

        public string RightHandRing { get; set; }

        public string RightHandMiddle { get; set; }

        public string RightHandPinky { get; set; }

        public string LeftHandThumb { get; set; }

        public string LeftHandIndex { get; set; }

        public string LeftHandRing { get; set; }

        public string LeftHandMiddle { get; set; }

        public string LeftHandPinky { get; set; }

        /// <summary>
        /// Non-nullable, so an unset author is Guid.Empty, while the two times below default to
        /// null.
        /// </summary>
        public Guid ModifiedBy { get; set; }

        public Guid CreatedBy { get; set; }

        public DateTime? ModifiedTime { get; set; }

        public DateTime? CreatedTime { get; set; }

        public string Comments { get; set; }
    }
}
