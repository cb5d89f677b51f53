/*
 * Wraps a bindable list of product filter criteria that converts to and from lists of filter DTOs
 * and can be read from a JSON array.
 */
namespace Galtefen.JSMS.Business.Model.Store.Promotions;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Helpers.Filters.Products;
using Newtonsoft.Json;
using Galtefen.Charm.Objects.DTO.Promotions;

public class PromoProductFilters : BindingList<ProductFilterCriteria>
{
    /// <summary>
    /// Parses a JSON array of filter criteria without using $type hints and with invariant-culture
    /// number parsing.
    /// </summary>
    public static PromoProductFilters FromJson(string json)
    {
        var settings = new JsonSerializerSettings()
        {
            TypeNameHandling = TypeNameHandling.None,
            Culture = System.Globalization.CultureInfo.InvariantCulture
        };

        return JsonConvert.DeserializeObject<PromoProductFilters>(
            json,
            settings)!;
    }

    public List<ProductFilterCriteriaDto> AsCharmObject()
    {
        return this.Select(d => d.AsCharmObject()).ToList();
    }

    public PromoProductFilters()
    {
        
    }

    /// <summary>
    /// Null input gives an empty list; otherwise every DTO is wrapped first and then added in
    /// order.
    /// </summary>
    public PromoProductFilters(
        IEnumerable<ProductFilterCriteriaDto> dtos)
    {
        if (dtos != null)
        {
            foreach (var item in dtos.Select(d => new ProductFilterCriteria(d))
                                     .ToList())
            {
                this.Add(item);
            }
        }
    }
}
