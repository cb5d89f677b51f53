/*
 * Holds the full definition of one promotion: dates, stacking and tax settings, the promotion
 * type, and criteria blocks for sale, package, buy-X-get-Y, variable discount table, bundle and
 * gift-with-purchase kinds. Properties typed as concrete DTOs are also exposed through explicit
 * IStorePromotion members as their interfaces, so callers of the interface see the same objects.
 * PurchaseAmount, PackagePrice and DiscountAmount are rounded to four decimal places on
 * assignment, so the stored value can differ from the value set.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Filters;
using Galtefen.Charm.Objects.Specs.Store.Promotions;

namespace Galtefen.Charm.Objects.DTO.Promotions
{
    public class StorePromotionDefinitionDto : MemberwiseEquatable<StorePromotionDefinitionDto>, IStorePromotion, IIdentifiedByGid
    {
        public string Code { get; set; }
        public string Title { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsTaxInclusive { get; set; }
        public int StackOrder { get; set; }
        public PromotionDiscountOrderStrategy DiscountOrderStrategy { get; set; }
        public bool IsStackable { get; set; }
        public bool CanDiscountQualifyingItems { get; set; }
        public PromotionType PromotionType { get; set; }

        #region ISalePromoCriteria Properties
        /// <summary>
        /// Backing field for PurchaseAmount further down; it only ever receives values already
        /// rounded by that setter.
        /// </summary>
        private decimal _purchaseAmount = 0;
        public SalePromoCriteriaDto SaleCriteria { get; set; }
        
        /// <summary>
        /// Returns the same SaleCriteria object, typed as ISalePromoCriteria.
        /// </summary>
        ISalePromoCriteria IStorePromotion.SaleCriteria => SaleCriteria;

        #endregion

        #region IPackagePromoCriteria Properties
        public PackagePromoCriteriaDto PackageCriteria { get; set; }
        IPackagePromoCriteria IStorePromotion.PackageCriteria => PackageCriteria;

        #endregion

        #region IBuyXGetYDiscountDefinition Implementations

        public decimal PurchaseAmount
        {
            get
            {
                return _purchaseAmount;
            }
            set
            {
                // Math.Round on a decimal uses round-half-to-even by default, so 1.23455 becomes
                // 1.2346 and 1.23445 becomes 1.2344.
                _purchaseAmount = Math.Round(value, 4);
            }
        }

        private decimal _packagePrice = 0;
        /// <summary>
        /// Rounded the same way as PurchaseAmount.
        /// </summary>
        public decimal PackagePrice { get => _packagePrice; set => _packagePrice = Math.Round(value, 4); }

        public ProductFilterCriteriaDto PurchaseProductFilterCriteria { get; set; }
        IProductFilterCriteria IStorePromotion.PurchaseProductFilterCriteria => PurchaseProductFilterCriteria;

        #endregion

        #region IDiscountDefinition Implementations

        private decimal _discountAmount = 0;
        /// <summary>
        /// With the same rounding, setting 10.12345 stores 10.1234.
        /// </summary>
        public decimal DiscountAmount { get { return _discountAmount; } set { _discountAmount = Math.Round(value, 4); } }

        public PromotionDiscountType DiscountType { get; set; }


        public ProductFilterCriteriaDto DiscountProductFilterCriteria { get; set; }
        IProductFilterCriteria IStorePromotion.DiscountProductFilterCriteria => DiscountProductFilterCriteria;

        public PromotionApplyTo ApplyTo { get; set; }

        #endregion
        #region IIdentifiedByGid Implementations
        public Guid Gid { get; set; }
        #endregion
        #region IBuyXGetYDiscountDefinition specific

        public int PurchaseNumberOfItems { get; set; }

        public decimal MinimumPriceAllowed { get; set; }

        public int ApplyUpToTimes { get; set; }

        public int FinalPriceRoundToDigits { get; set; }

        #endregion


        #region IVariableDiscountTableDefinition
        public VariableDiscountTableDto DiscountTable { get; set; }
        IVariableDiscountTable IStorePromotion.DiscountTable => DiscountTable;

        #endregion

        #region IPackagePromotionDefinition

        public PromotionBundleType BundleType { get; set; }

        /// <summary>
        /// BundlePrice and BundleDiscount are stored unrounded, unlike PackagePrice and
        /// DiscountAmount.
        /// </summary>
        public decimal BundlePrice { get; set; }

        public decimal BundleDiscount { get; set; }

        #endregion

        #region IGiftWithPurchasePromotionDefinition

        public bool GiftWithPurchaseOption { get; set; }
        public int GiftWithPurchaseOptionApplyTimes { get; set; }
        public List<ProductFilterCriteriaDto> ProductFilters { get; set; }
        public List<GiftWithPurchasePromoGroupDto> GiftWithPurchasePromoDefinition { get; set; }
        #endregion
    }
}
