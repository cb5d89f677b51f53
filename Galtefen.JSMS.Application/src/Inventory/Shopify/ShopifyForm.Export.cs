/*
 * Exports the product catalogue to a CSV file in Shopify's product import layout. ExportInventory
 * reads active products through the form's `_uow` and maps each one to a ShopifyModel row. It then
 * writes all rows through CsvHelper with ShopifyMap into the folder picked in
 * `xtraFolderBrowserDialog1`, so a folder must be chosen before the export is called.
 */
namespace Galtefen.JSMS.Application.Inventory.Shopify
{
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using CsvHelper;
    using Galtefen.JSMS.Business.Model;

    public partial class ShopifyForm
    {
        /// <summary>The file the export writes in the chosen folder, in Shopify's product import layout.</summary>
        private const string ExportFileName = "products_export.csv";

        /// <summary>
        /// Writes every active product with its on-hand quantity, price and web texts as one row of
        /// Shopify's product CSV (ShopifyMap) in the folder chosen in the folder dialog.
        /// </summary>
        private void ExportInventory()
        {
            // ToList loads the active products, sorted by style number, before the projection, so
            // the mapping runs in memory. The handle is the trimmed, lower-cased style number with
            // spaces turned into dashes, e.g. " AB 12" becomes "ab-12". Web title and description
            // fall back to the plain ones when blank. Weight and cost are formatted with the
            // invariant culture, so the decimal point stays "." whatever the user's locale.
            var rows = _uow.Query<Product>()
                .Where(p => p.Active)
                .OrderBy(p => p.styleNumber)
                .ToList()
                .Select(p => new ShopifyModel
                {
                    Handle = p.styleNumber?.Trim().ToLowerInvariant().Replace(' ', '-'),
                    Title = string.IsNullOrWhiteSpace(p.WebTitle) ? p.title : p.WebTitle,
                    Body = string.IsNullOrWhiteSpace(p.WebDescription) ? p.description : p.WebDescription,
                    Vendor = p.vendor?.name,
                    CustomProductType = p.department?.name,
                    Tags = p.WebKeywords,
                    Published = p.webVisible,
                    Option1Name = "Title",
                    Option1Value = "Default Title",
                    VariantSKU = p.styleNumber,
                    VariantGrams = p.weight.ToString(CultureInfo.InvariantCulture),
                    VariantInventoryTracker = "shopify",
                    VariantInventoryQty = p.Quantity,
                    VariantInventoryPolicy = "deny",
                    VariantFulfullmentService = "manual",
                    VariantPrice = p.price,
                    VariantRequiresShipping = true,
                    VariantTaxable = p.Taxable,
                    VariantBarcode = p.ean,
                    SEOTitle = p.WebTitle,
                    SEODescription = p.WebMetaDescription,
                    CostPerItem = p.cost.ToString(CultureInfo.InvariantCulture),
                    Status = "active"
                })
                .ToList();

            // Any earlier file of the same name in the folder is overwritten.
            using (var writer = new StreamWriter(Path.Combine(xtraFolderBrowserDialog1.SelectedPath, ExportFileName)))
            using (var csv = new CsvWriter(writer, CultureInfo.InvariantCulture))
            {
                // The map is registered before writing, so headers and column order come from
                // ShopifyMap and not from ShopifyModel's property names.
                csv.Configuration.RegisterClassMap<ShopifyMap>();
                csv.WriteRecords(rows);
            }
        }
    }
}
