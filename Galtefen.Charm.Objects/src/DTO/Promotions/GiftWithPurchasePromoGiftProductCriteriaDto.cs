/*
 * Points, by Gid, at the filter criteria for free gift products and for upgrade products, and
 * holds a decimal discount amount for upgrades.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs.Store.Filters;
using Galtefen.Charm.Objects.Specs.Store.Promotions;

namespace Galtefen.Charm.Objects.DTO.Promotions
{
    public class GiftWithPurchasePromoGiftProductCriteriaDto : MemberwiseEquatable<GiftWithPurchasePromoGiftProductCriteriaDto>
    {
        public Guid? FreeProductFilterCriteria { get; set; }
        public Guid? UpgradeProductFilterCriteria { get; set; }
        public decimal DiscountAmountForUpgrades { get; set; }
    }
}
