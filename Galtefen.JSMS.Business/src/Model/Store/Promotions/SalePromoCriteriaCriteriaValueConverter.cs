/*
 * Stores a SalePromoCriteria as JSON in a string column for XPO and restores it on load.
 */
namespace Galtefen.JSMS.Business.Model.Store.Promotions;

using System;
using System.Globalization;
using DevExpress.Xpo.Metadata;
using Newtonsoft.Json;

public class SalePromoCriteriaCriteriaValueConverter : ValueConverter
{
    public override object? ConvertToStorageType(object value)
    {
        // Non-matching values, null included, are stored as null.
        if (value is not SalePromoCriteria obj)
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
        // A null column throws at value!.ToString() inside the try, so it and malformed JSON both
        // yield a new SalePromoCriteria with an empty list.
        try
        {
            return SalePromoCriteria.FromJson(value!.ToString()!);
        }
        catch (Exception)
        {
            return new SalePromoCriteria();
        }
    }

    public override Type StorageType => typeof(string);
}
