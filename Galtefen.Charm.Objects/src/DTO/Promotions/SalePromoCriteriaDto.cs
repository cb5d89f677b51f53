using System.Collections.Generic;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs.Store.Promotions;

namespace Galtefen.Charm.Objects.DTO.Promotions
{
    /// <summary>
    /// Sale promotion rules as carried to and from the cloud: product filters, each with its own
    /// discount percent.
    /// </summary>
    public class SalePromoCriteriaDto : MemberwiseEquatable<SalePromoCriteriaDto>, ISalePromoCriteria
    {
        public IEnumerable<SalePromotionProductFilterCriteriaDto> SalePromotionProductCriteria { get; set; } = new List<SalePromotionProductFilterCriteriaDto>();

        IEnumerable<ISalePromotionProductFilterCriteria> ISalePromoCriteria.SalePromotionProductCriteria => SalePromotionProductCriteria;
    }

    /// <summary>
    /// A product filter together with the discount percent for the products it matches.
    /// </summary>
    public class SalePromotionProductFilterCriteriaDto : ProductFilterCriteriaDto, ISalePromotionProductFilterCriteria
    {
        public decimal DiscountPercent { get; set; }

        public override bool Equals(object obj)
        {
            return obj is SalePromotionProductFilterCriteriaDto that && that.DiscountPercent == DiscountPercent && base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
