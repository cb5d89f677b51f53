/*
 * Persists PromoProductFilters as a JSON string for XPO, with an empty filter list as the fallback
 * on read.
 */
namespace Galtefen.JSMS.Business.Model.Store.Promotions;

using System;
using System.Globalization;
using DevExpress.Xpo.Metadata;
using Newtonsoft.Json;

public class PromoProductFiltersValueConverter : ValueConverter
{
    public override object? ConvertToStorageType(object value)
    {
        // Anything that is not a PromoProductFilters, null included, is stored as null.
        if (value is not PromoProductFilters obj)
        {
            return null;
        }

        var settings = new JsonSerializerSettings()
        {
            TypeNameHandling = TypeNameHandling.None,
            Culture = CultureInfo.InvariantCulture
        };

        return JsonConvert.SerializeObject(obj, settings);
    }

    public override object? ConvertFromStorageType(object? value)
    {
        // A null column and text that fails to parse, such as truncated JSON, both return an empty
        // list instead of throwing.
        try
        {
            if (value == null)
            {
                return new PromoProductFilters();
            }

            return PromoProductFilters.FromJson(value.ToString()!);
        }
        catch (Exception)
        {
            return new PromoProductFilters();
        }
    }

    public override Type StorageType => typeof(string);
}
