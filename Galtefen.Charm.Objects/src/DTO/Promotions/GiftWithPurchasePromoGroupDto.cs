/*
 * Defines one gift-with-purchase group with a number and a priority, minimum and maximum purchase
 * amounts and quantities, an optional include-filter Gid, and the list of gift product criteria
 * for the group.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Equ;

namespace Galtefen.Charm.Objects.DTO.Promotions
{
    public class GiftWithPurchasePromoGroupDto : MemberwiseEquatable<GiftWithPurchasePromoGroupDto>
    {
        public int GroupNumber { get; set; }
        public int Priority { get; set; }

        public decimal MinimumPurchaseAmount { get; set; }
        public decimal MaximumPurchaseAmount { get; set; }

        public int MinimumPurchaseQty { get; set; }
        public int MaximumPurchaseQty { get; set; }

        public Guid? IncludeProductFilterCriteria { get; set; }

        public List<GiftWithPurchasePromoGiftProductCriteriaDto> GiftProductCriteria { get; set; }
    }
}
