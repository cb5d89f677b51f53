/*
 * Stores a PackagePromoCriteria as a JSON string column for XPO and parses it back on load.
 */
namespace Galtefen.JSMS.Business.Model.Store.Promotions;

using System;
using System.Globalization;
using DevExpress.Xpo.Metadata;
using Newtonsoft.Json;

public class PackagePromoCriteriaCriteriaValueConverter : ValueConverter
{
    public override object? ConvertToStorageType(object value)
    {
        // Values of any other type, null included, are stored as null.
        if (value is not PackagePromoCriteria obj)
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
        // A null column makes value!.ToString() throw inside the try, so it, like malformed JSON,
        // falls through to a newly constructed PackagePromoCriteria.
        try
        {
            return PackagePromoCriteria.FromJson(value!.ToString()!);
        }
        catch (Exception)
        {
            return new PackagePromoCriteria();
        }
    }

    public override Type StorageType => typeof(string);
}
