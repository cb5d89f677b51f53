using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Services.Couch.PartitionedProductSync
{
    public class ProductsDocument : CharmCouchDoc
    {
        /// <summary>
        /// Raising this forces every stored page to be regenerated on the next sync.
        /// </summary>
        public const int CurrentSchemaVersion = 3;

        /// <summary>
        /// This is of the format
        /// 
        /// products:<vendorid>:<release>:<page>
        ///     vendorid is 4 digits, page is 3 digits
        ///     release is always there, trimmed and empty when not given
        /// </summary>
        public static string GetId(int vendorId, string release, int page)
        {
            if(string.IsNullOrWhiteSpace(release))
            {
                release = "";
            }
            release = release.Trim();
            return $"products:{vendorId:D4}:{release}:{page:D3}";
        }

        public ProductsDocument()
        {
            Type = "Products";
            SchemaVersion = CurrentSchemaVersion;
        }

        /// <summary>
        /// The list of product items
        /// </summary>
        public IEnumerable<ProductItem> Products { get; set; }

        /// <summary>
        /// The first product in this page from the database
        /// </summary>
        public int StartId { get; set; }

        /// <summary>
        /// The last product in this page from the database
        /// </summary>
        public int EndId { get; set; }

        /// <summary>
        /// What page of the database is this doc for
        /// </summary>
        public int PageNumber { get; set; }


        public int VendorId { get; set; }

        public string Release {get;set;}
    }
}
