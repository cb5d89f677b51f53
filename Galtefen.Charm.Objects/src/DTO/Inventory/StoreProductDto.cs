/*
 * Carries one store product as settable properties with no logic. It has two identities, an int
 * MasterId and a Guid Gid. It also holds pricing and tax values, flags, and group, vendor and
 * department links. Beyond these come external-source fields and nested collections of kit
 * members, attributes, classifications, suggested and related products, categories, style-number
 * history and serial numbers. Several links exist twice, once as an Obsolete Guid and once as a
 * nullable int master id beside it.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Objects.Equ;

namespace Galtefen.Charm.Objects.DTO.Inventory
{
    [ReplicatedEntity(ReplicatedEntityType.Product,20, CanValidate =true)]
    public class StoreProductDto : MemberwiseEquatable<StoreProductDto>, IIdentifiedByGid, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        public Guid Gid { get; set; }

        public ProductType Type { get; set; }

        public string StyleNumber { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public decimal Cost { get; set; }

        public decimal Price { get; set; }

        /// <summary>
        /// Price and PriceWithTax, like SuggestedRetail and SuggestedRetailWithTax, are separately
        /// stored values; nothing here computes one from another or from TaxAmount, so setting one
        /// leaves the others unchanged.
        /// </summary>
        public decimal PriceWithTax { get; set; }

        public decimal TaxAmount { get; set; }

        public decimal TaxAmount2 { get; set; }

        public decimal SuggestedRetail { get; set; }

        public decimal SuggestedRetailWithTax { get; set; }

        public decimal Appraisal { get; set; }

        public bool Taxable { get; set; }

        public bool Taxable2 { get; set; }

        public bool Serialized { get; set; }

        public bool Active { get; set; }

        public bool IsCloudManaged { get; set; }

        public DateTime? CloudRevTime { get; set; }

        public string Bin { get; set; }

        /// <summary>
        /// Marked Obsolete, so using it from code raises a compiler warning; GroupMasterId below is
        /// the non-obsolete int reference.
        /// </summary>
        [Obsolete]
        public Guid? GroupGid { get; set; }

        public int? GroupMasterId { get; set; }

        public string GroupValue { get; set; }

        public string Ean { get; set; }

        [Obsolete]
        public Guid? VendorGid { get; set; }

        public int? VendorMasterId { get; set; }

        [Obsolete]
        public Guid? Department { get; set; }

        public int? DepartmentMasterId { get; set; }

        public string LeadTime { get; set; }

        public bool UsesExternalPrice { get; set; }

        public string ExternalItemNumber { get; set; }

        public int ExternalQuantity { get; set; }

        public DateTime? ExternalQuantityDate { get; set; }

        public string Release { get; set; }

        public decimal VendorCost { get; set; }

        public decimal Weight { get; set; }

        public string GroupOptionName { get; set; }

        public string VendorSku { get; set; }

        public DateTime? LastMatchAttempt { get; set; }

        public bool VariablePricing { get; set; }

        /// <summary>
        /// Nullable, so a product with no fee type can leave this null instead of holding an enum
        /// default.
        /// </summary>
        public FeeType? FeeType { get; set; }

        /// <summary>
        /// Nullable bool, so null is a third state apart from true and false.
        /// </summary>
        public bool? OnMemo { get; set; }

        public string MemoNote { get; set; }

        /// <summary>
        /// None of these collections has an initializer, so each is null until assigned and must be
        /// checked before enumerating.
        /// </summary>
        public IEnumerable<StoreProductKitMemberDto> KitMembers { get; set; }

        public IEnumerable<StoreProductProductAttributeOptionDto> Attributes { get; set; }

        public IEnumerable<StoreProductProductClassificationOptionDto> Classifications { get; set; }

        public IEnumerable<StoreProductSuggestedProductDto> SuggestedProducts { get; set; }

        public IEnumerable<StoreProductRelatedProductDto> RelatedProducts { get; set; }

        public IEnumerable<StoreProductProductCategoryDto> Categories { get; set; }

        public IEnumerable<StoreProductStyleNumberHistoryDto> StyleNumberHistory { get; set; }

        public IEnumerable<StoreProductSerialNumberDto> SerialNumbers { get; set; }

        [Obsolete]
        public Guid? ModifiedBy { get; set; }

        public int? ModifiedByMasterId { get; set; }

        [Obsolete]
        public Guid? CreatedBy { get; set; }

        public int? CreatedByMasterId { get; set; }

        public DateTime? ModifiedTime { get; set; }

        public DateTime? CreatedTime { get; set; }

        public string Comments { get; set; }
    }
}
