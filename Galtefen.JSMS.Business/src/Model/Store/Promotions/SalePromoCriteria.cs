/*
 * Holds the product criteria of a sale promotion, each carrying its own discount percent, and maps
 * that list to and from the ISalePromoCriteria interface, JSON and a DTO.
 */
namespace Galtefen.JSMS.Business.Model.Store.Promotions;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Helpers.Filters.Products;
using Newtonsoft.Json;
using Galtefen.Charm.Objects.DTO.Promotions;
using Galtefen.Charm.Objects.Specs.Store.Promotions;

[TypeConverter(typeof(MyExpandableObjectConverter))]
public class SalePromoCriteria : ISalePromoCriteria
{
    public List<SalePromotionProductFilterCriteria> SalePromotionProductCriteria { get; set; }
        = new List<SalePromotionProductFilterCriteria>();

    /// <summary>
    /// IEnumerable covariance lets the concrete list serve as the interface sequence without
    /// copying.
    /// </summary>
    IEnumerable<ISalePromotionProductFilterCriteria> ISalePromoCriteria.
        SalePromotionProductCriteria => this.SalePromotionProductCriteria;

    public static SalePromoCriteria FromJson(string json)
    {
        var settings = new JsonSerializerSettings()
        {
            TypeNameHandling = TypeNameHandling.None,
            Culture = System.Globalization.CultureInfo.InvariantCulture
        };

        return JsonConvert.DeserializeObject<SalePromoCriteria>(
            json,
            settings)!;
    }

    /// <summary>
    /// The criteria sequence is not materialized: each enumeration of the DTO's sequence re-runs
    /// AsCharmObject over this object's current list.
    /// </summary>
    public SalePromoCriteriaDto AsCharmObject()
    {
        return new SalePromoCriteriaDto()
        {
            SalePromotionProductCriteria = this.SalePromotionProductCriteria.Select(x => x.AsCharmObject())
        };
    }

    public SalePromoCriteria()
    {
        
    }

    /// <summary>
    /// Accepts any ISalePromoCriteria, another SalePromoCriteria included, and builds a new list of
    /// new criteria objects from it.
    /// </summary>
    public SalePromoCriteria(ISalePromoCriteria dto)
    {
        this.SalePromotionProductCriteria= dto.SalePromotionProductCriteria.Select(x =>
            {
                return new SalePromotionProductFilterCriteria(x);
            }).ToList();
    }
}
