/*
 * Lets XPO store a PackageInvoiceDetailCriteria as a JSON string column and read it back, with the
 * same JSON settings that FromJson uses.
 */
using System;
using DevExpress.Xpo.Metadata;

namespace Galtefen.JSMS.Business.Helpers.Filters.Products
{
    public class PackageInvoiceDetailCriteriaValueConverter : ValueConverter {
        public override object ConvertToStorageType(object value) {
            PackageInvoiceDetailCriteria pc = value as PackageInvoiceDetailCriteria;
            // Null, or any value of another type, is stored as a null column.
            if (pc == null) {
                return null;
            }
            var settings = new Newtonsoft.Json.JsonSerializerSettings {TypeNameHandling = Newtonsoft.Json.TypeNameHandling.None,
                Culture = System.Globalization.CultureInfo.InvariantCulture
            };
            return Newtonsoft.Json.JsonConvert.SerializeObject(pc, settings);
        }

        public override object ConvertFromStorageType(object value) {
            try
            {

                // A null column makes value.ToString() throw, and that lands in the catch below
                // like malformed JSON does.
                return PackageInvoiceDetailCriteria.FromJson(value.ToString());
            }
            catch (Exception)
            {
                // Unreadable stored data gives a default criteria instead of an error, so the bad
                // content is lost on the next save.
                return new PackageInvoiceDetailCriteria();
            }
        }
        public override Type StorageType => typeof(string);
    }
}
