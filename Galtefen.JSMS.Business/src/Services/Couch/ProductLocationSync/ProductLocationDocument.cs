/*
 * Couch document shape for a product location, tagged with Type "ProductLocation" and schema
 * version 1 on construction, with description, sort order, sellable and return-bin fields.
 */
using System;

namespace Galtefen.JSMS.Business.Services.Couch.ProductLocationSync
{
    public class ProductLocationDocument : CharmCouchDoc
    {
        public const int CurrentSchemaVersion = 1;

        public ProductLocationDocument()
        {
            Type = "ProductLocation";
            SchemaVersion = ProductLocationDocument.CurrentSchemaVersion;
        }

        public String Descrip { get; set; }
        public int SortOrder { get; set; }
        public bool Sellable { get; set; }
        public bool ReturnBin { get; set; }
    }
}
