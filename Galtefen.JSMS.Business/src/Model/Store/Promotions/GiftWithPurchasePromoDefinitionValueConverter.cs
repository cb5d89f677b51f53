/*
 * Lets the XPO persistence layer keep a GiftWithPurchasePromoDefinition in a string column as JSON
 * and rebuild it on load.
 */
namespace Galtefen.JSMS.Business.Model.Store.Promotions;

using System;
using System.Globalization;
using DevExpress.Xpo.Metadata;
using Newtonsoft.Json;

public class GiftWithPurchasePromoDefinitionValueConverter : ValueConverter
{
    public override object? ConvertToStorageType(object value)
    {
        // Null or a value of any other type is stored as null.
        if (value is not GiftWithPurchasePromoDefinition obj)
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
        // Loading does not throw: a null column or unreadable text such as abc both yield an empty
        // definition.
        try
        {
            if (value == null)
            {
                return new GiftWithPurchasePromoDefinition();
            }

            return GiftWithPurchasePromoDefinition.FromJson(value.ToString()!);
        }
        catch (Exception)
        {
            return new GiftWithPurchasePromoDefinition();
        }
    }

    public override Type StorageType => typeof(string);
}
