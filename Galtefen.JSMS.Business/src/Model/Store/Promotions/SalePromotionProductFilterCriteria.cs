/*
 * Extends the shared product filter criteria with a discount percent, so that one filter describes
 * both which products a sale promotion covers and how much they are reduced.
 */
namespace Galtefen.JSMS.Business.Model.Store.Promotions;

using System.ComponentModel;
using System.Linq;
using Helpers.Filters.Products;
using Newtonsoft.Json;
using Galtefen.Charm.Objects.DTO.Promotions;
using Galtefen.Charm.Objects.Specs.Store.Filters;
using Galtefen.Charm.Objects.Specs.Store.Promotions;

[TypeConverter(typeof(MyExpandableObjectConverter))]
public class SalePromotionProductFilterCriteria : ProductFilterCriteria, ISalePromotionProductFilterCriteria
{
    /// <summary>
    /// Stored as given; nothing here checks its range or scale.
    /// </summary>
    public decimal DiscountPercent { get; set; }

    public SalePromotionProductFilterCriteria()
    {
        
    }

    /// <summary>
    /// The base constructor receives the same object; this constructor adds only the discount.
    /// </summary>
    public SalePromotionProductFilterCriteria(ISalePromotionProductFilterCriteria dto) : base(dto)
    {
        this.DiscountPercent = dto.DiscountPercent;
    }

    public static SalePromotionProductFilterCriteria FromJson(string json)
    {
        var settings = new JsonSerializerSettings()
        {
            TypeNameHandling = TypeNameHandling.None,
            Culture = System.Globalization.CultureInfo.InvariantCulture
        };

        return JsonConvert.DeserializeObject<SalePromotionProductFilterCriteria>(
            json,
            settings)!;
    }

    /// <summary>
    /// Copies AllMustMatch and DiscountPercent and converts each include and exclude filter into a
    /// new list, so the DTO's filter lists are detached from this object's lists.
    /// </summary>
    public SalePromotionProductFilterCriteriaDto AsCharmObject()
    {
        return new SalePromotionProductFilterCriteriaDto()
        {
            AllMustMatch = this.AllMustMatch,
            DiscountPercent = this.DiscountPercent,
            ExcludeFilters = this.ExcludeFilters.Select(xf => xf.AsCharmObject()).ToList(),
            IncludeFilters = this.IncludeFilters.Select(xf => xf.AsCharmObject()).ToList(),
        };
    }
}
