/*
 * Flat record for one product with no behaviour of its own: identity (Gid, ProductId, Bin, Ean),
 * grouping by GroupGid and option values, price and tax figures, descriptive text and links to
 * related and suggested products. Money appears both as the decimal Price and as separate string
 * fields, and each record carries its SchemaVersion and ModifiedTime.
 */
using System;
using LoveSeat;
using Newtonsoft.Json;

namespace Galtefen.JSMS.Business.Services.Couch.PartitionedProductSync
{
    /// <summary>
    /// This is a couch representation of products that is partitioned (seperate collection) 
    /// </summary>
    public class ProductItem
    {
        public int SchemaVersion { get; set; }

        public DateTime ModifiedTime { get; set; }

        public string Gid { get; set; }

        /// <summary>
        /// Product Barcode
        /// </summary>
        public string Bin { get; set; }

        public Guid GroupGid { get; set; }

        public string GroupOptionName { get; set; }

        public string GroupValue { get; set; }

        public bool InStock { get; set; }

        public decimal Price { get; set; }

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
        /// Array properties default to null, so RelatedProducts and SuggestedProducts can be null
        /// rather than empty when never set.
        /// </summary>
        public Guid[] RelatedProducts { get; set; }

        public Guid[] SuggestedProducts { get; set; }

        public string Ean { get; set; }
    }
}
