/*
 * Stores ProductFilterCriteria in XPO as a JSON string, turning null or other types into null and
 * unreadable stored text into a default criteria.
 */
using System;
using DevExpress.Xpo.Metadata;

namespace Galtefen.JSMS.Business.Helpers.Filters.Products
{
    public class ProductFilterCriteriaValueConverter: ValueConverter {
        public override object ConvertToStorageType(object value) {
            ProductFilterCriteria pc = value as ProductFilterCriteria;
            if (pc == null) {
                return null;
            }
            var settings = new Newtonsoft.Json.JsonSerializerSettings {
	            TypeNameHandling = Newtonsoft.Json.TypeNameHandling.None,
	            Culture          = System.Globalization.CultureInfo.InvariantCulture
            };
            return Newtonsoft.Json.JsonConvert.SerializeObject(pc, settings);
        }

        public override object ConvertFromStorageType(object value) {
            try
            {

                // A null column throws on ToString and ends in the catch, as any parse failure
                // does.
                return ProductFilterCriteria.FromJson(value.ToString());
            }
            catch (Exception)
            {
                // Swallowing the exception means a broken value loads as a fresh criteria with no
                // error reported.
                return new ProductFilterCriteria();
            }
        }
        public override Type StorageType => typeof(string);
    }
}
