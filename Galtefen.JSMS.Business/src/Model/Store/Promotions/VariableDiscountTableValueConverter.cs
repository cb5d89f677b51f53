/*
 * Persists a VariableDiscountTable as a JSON string column for XPO, reading back an empty table
 * when data is missing or unreadable.
 */
namespace Galtefen.JSMS.Business.Model.Store.Promotions;

using System;
using System.Globalization;
using DevExpress.Xpo.Metadata;
using Newtonsoft.Json;

public class VariableDiscountTableValueConverter : ValueConverter
{
    public override object? ConvertToStorageType(object value)
    {
        // Null or a value of another type is stored as null.
        if (value is not VariableDiscountTable obj)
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
        // For example, a stored value of {"Entries":[]} parses to an empty table, while oops
        // throws inside FromJson and is caught, giving a new empty table.
        try
        {
            if (value == null)
            {
                return new VariableDiscountTable();
            }

            return VariableDiscountTable.FromJson(value.ToString()!);
        }
        catch (Exception)
        {
            return new VariableDiscountTable();
        }
    }

    public override Type StorageType => typeof(string);
}
