/*
 * Carries a full customer record: names, up to two identification documents, contact and company
 * data, descriptive fields kept as free strings, a risk level, credit settings, and child
 * collections of addresses, phone numbers, tax type assignments, milestones, wishlist items and
 * credit log entries. The children are exposed only through IEnumerable properties, so the whole
 * graph travels as one object. It implements IIdentifiedByMasterId but not IIdentifiedByGid,
 * although it has a Gid.
 */
using Galtefen.Charm.Objects.Customers;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using System;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    /// <summary>
    /// CanValidate is set here and on no other replicated DTO among these classes.
    /// </summary>
    [ReplicatedEntity(ReplicatedEntityType.Customer, 10, CanValidate = true)]
    public class StoreCustomerDto : MemberwiseEquatable<StoreCustomerDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        /// <summary>
        /// Not exposed through IIdentifiedByGid, so code that works through that interface cannot
        /// read it.
        /// </summary>
        public Guid Gid { get; set; }

        public CustomerType CustomerType { get; set; }

        public string Number { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string MiddleName { get; set; }

        /// <summary>
        /// Stored separately from FirstName, MiddleName and LastName; nothing here builds it from
        /// them, so changing a name part leaves FullName unchanged unless the caller updates it.
        /// </summary>
        public string FullName { get; set; }

        public string Prefix { get; set; }

        public string Suffix { get; set; }
        [Obsolete]
        public Guid? CustomerTaxType { get; set; }

        /// <summary>
        /// A single tax type link, kept next to TaxTypeAssignments, which can list several tax
        /// types.
        /// </summary>
        public int? CustomerTaxTypeMasterId { get; set; }
        [Obsolete]
        public Guid? IdentificationType { get; set; }

        public int? IdentificationTypeMasterId { get; set; }

        public string IdentificationNumber { get; set; }

        public int? SecondaryIdentificationTypeMasterId { get; set; }

        public string SecondaryIdentificationNumber { get; set; }

        public DateTime? DateOfBirth { get; set; }

        public string EmailAddress { get; set; }

        public string CompanyName { get; set; }

        public string CompanyOperations { get; set; }

        //Navigation Proeprties

        public global::System.Collections.Generic.IEnumerable<StoreCustomerAddressDto> Addresses { get; set; }

        /// <summary>
        /// Like Addresses and the other collections here, it has no initializer and stays null
        /// until assigned.
        /// </summary>
        public global::System.Collections.Generic.IEnumerable<StoreCustomerPhoneNumberDto> PhoneNumbers { get; set; }

        public global::System.Collections.Generic.IEnumerable<StoreCustomerTaxTypeAssignmentsDto> TaxTypeAssignments { get; set; }

        //Navigation Proeprties

        public string Nationality { get; set; }

        public string Gender { get; set; }

        public string Height { get; set; }

        public string Structure { get; set; }

        public string EyeColor { get; set; }

        public string Bracelet { get; set; }

        public string Necklace { get; set; }

        public string Color { get; set; }

        public string HairColor { get; set; }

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

        public string Precautions { get; set; }

        public CustomerRiskLevel CustomerRiskLevel { get; set; }

        public global::System.Collections.Generic.IEnumerable<StoreCustomerMilestoneDto> Milestones { get; set; }

        public global::System.Collections.Generic.IEnumerable<StoreCustomerWishlistItemDto> WishlistItems { get; set; }

        /// <summary>
        /// CreditLimit, CreditEnabled and CreditBalance are independent fields; the class neither
        /// checks the balance against the limit nor recomputes it from CreditLogEntries.
        /// </summary>
        public decimal CreditLimit { get; set; }

        public bool CreditEnabled { get; set; }

        public decimal CreditBalance { get; set; }

        public global::System.Collections.Generic.IEnumerable<StoreCustomerCreditLogDto> CreditLogEntries { get; set; }

        public string Notes { get; set; }

        [Obsolete("To be removed, Use ModifiedBy_MasterId")]
        public Guid? ModifiedBy { get; set; }

        public int? ModifiedByMasterId { get; set; }

        [Obsolete("To be removed, Use CreatedBy_MasterId")]
        public Guid? CreatedBy { get; set; }

        public int? CreatedByMasterId { get; set; }

        public DateTime? ModifiedTime { get; set; }

        public DateTime? CreatedTime { get; set; }

        public string Comments { get; set; }
    }
}
