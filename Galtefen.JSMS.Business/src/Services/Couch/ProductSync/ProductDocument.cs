/*
 * Couch document shape for a product, typed "Product" at schema version 9.
 * CouchProductSync.UpdateProduct fills it from a Product record.
 */
using System;
using Newtonsoft.Json;

namespace Galtefen.JSMS.Business.Services.Couch.ProductSync
{
    public class ProductDocument : CharmCouchDoc
    {
        /// <summary>
        /// UpdateProduct stamps this on each write, and DoSync passes it to the sync service when
        /// it builds its to-do list.
        /// </summary>
        public const int CurrentSchemaVersion = 9;

        public ProductDocument()
        {
            Type = "Product";
            SchemaVersion = ProductDocument.CurrentSchemaVersion;
        }

        public String Bin { get; set; }
        public Guid GroupGid { get; set; }
        public string GroupOptionName { get; set; }
        public string GroupValue { get; set; }
        /// <summary>
        /// UpdateProduct in this document never assigns InStock, so it keeps the value loaded with
        /// the document, or false on a new one.
        /// </summary>
        public bool InStock { get; set; }
        public decimal Price { get; set; }

        /// <summary>
        /// The string price fields are written with the invariant culture, and alongside Price they
        /// carry the tax-inclusive price and both tax amounts.
        /// </summary>
        public string DecimalPrice { get; set; }
        public string DecimalPriceWithTax { get; set; }

        public string DecimalTaxAmount { get; set; }
        public string DecimalSecondaryTaxAmount { get; set; }

        public bool HasSecondaryTax { get; set; }

        public int ProductId { get; set; }
        public int ProductType { get; set; }
        public string Vendor { get; set; }
        public string StyleNumber { get; set; }
        public string Title { get; set; }
        public string Descrip { get; set; }
        public string VendorGid { get; set; }
        /// <summary>
        /// Each array holds the Gids of linked products, not the products themselves.
        /// </summary>
        public Guid[] RelatedProducts { get; set; }
        public Guid[] SuggestedProducts { get; set; }
    }
}
