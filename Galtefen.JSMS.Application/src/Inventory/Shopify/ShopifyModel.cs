/*
 * Defines the row type for a Shopify product CSV and the CsvHelper map that ties each property to
 * its column header. A CsvWriter or CsvReader registered with ShopifyMap uses these header texts
 * instead of the property names. It writes columns in the order the Map calls appear and converts
 * typed properties with the reader's or writer's culture.
 */
namespace Galtefen.JSMS.Application.Inventory.Shopify
{
    using CsvHelper.Configuration;

    /// <summary>
    /// One CSV row; text columns are plain strings, so blank cells pass through, while the bool,
    /// int and decimal properties need convertible text when read, so a blank Image Position cell
    /// fails conversion rather than yielding zero.
    /// </summary>
    public class ShopifyModel
    {
        public string Handle { get; set; }

        public string Title { get; set; }

        public string Body { get; set; }

        public string Vendor { get; set; }

        public string Collection { get; set; }

        public string StandardizedProductType { get; set; }

        public string CustomProductType { get; set; }

        public string Tags { get; set; }

        /// <summary>
        /// Written as True or False by CsvHelper's default boolean conversion unless options on the
        /// map say otherwise.
        /// </summary>
        public bool Published { get; set; }

        public string Option1Name { get; set; }

        public string Option1Value { get; set; }

        public string Option2Name { get; set; }

        public string Option2Value { get; set; }

        public string Option3Name { get; set; }

        public string Option3Value { get; set; }

        public string VariantSKU { get; set; }

        /// <summary>
        /// Kept as text, unlike VariantPrice, so an empty weight cell round-trips as an empty
        /// string.
        /// </summary>
        public string VariantGrams { get; set; }

        public string VariantInventoryTracker { get; set; }

        /// <summary>
        /// Read as int: a cell such as 12 gives 12, while 12.0 or a blank cell fails conversion.
        /// </summary>
        public int VariantInventoryQty { get; set; }

        public string VariantInventoryPolicy { get; set; }

        public string VariantFulfullmentService { get; set; }

        /// <summary>
        /// Parsed and formatted with the CSV culture: 19.99 reads as 19.99 under the invariant
        /// culture but is written as 19,99 under a culture with a decimal comma.
        /// </summary>
        public decimal VariantPrice { get; set; }

        public string VariantCompareAtPrice { get; set; }

        public bool VariantRequiresShipping { get; set; }

        public bool VariantTaxable { get; set; }

        public string VariantBarcode { get; set; }

        public string ImageSrc { get; set; }

        public int ImagePosition { get; set; }

        public string ImageAltText { get; set; }

        public bool GiftCard { get; set; }

        public string SEOTitle { get; set; }

        public string SEODescription { get; set; }

        public string GoogleShopProductCategory { get; set; }

        public string GoogleShopGender { get; set; }

        public string GoogleShopAgeGroup { get; set; }

        public string GoogleShopMPN { get; set; }

        public string GoogleShopAdWordsGrouping { get; set; }

        public string GoogleShopAdWordsLabels { get; set; }

        public string GoogleShopCondition { get; set; }

        public string GoogleShopCustomProduct { get; set; }

        public string GoogleShopCustomLabel0 { get; set; }

        public string GoogleShopCustomLabel1 { get; set; }

        public string GoogleShopCustomLabel2 { get; set; }

        public string GoogleShopCustomLabel3 { get; set; }

        public string GoogleShopCustomLabel4 { get; set; }

        public string VariantImg { get; set; }

        public string VariantWeightUnit { get; set; }

        public string VariantTaxCode { get; set; }

        public string CostPerItem { get; set; }

        public decimal PriceInternational { get; set; }

        public decimal CompareAtPriceInternational { get; set; }

        public string Status { get; set; }
    }

    /// <summary>
    /// Each Name call lists header texts for one property. When reading, a header equal to any
    /// listed text fills the property; when writing, the first text becomes the header. Matching is
    /// exact by default, so case and spacing in the file's header row must agree.
    /// </summary>
    public sealed class ShopifyMap : ClassMap<ShopifyModel>
    {
        /// <summary>
        /// If a header row being read contains none of a property's names, CsvHelper's default
        /// header validation throws, so every column mapped here must be present in an imported
        /// file.
        /// </summary>
        public ShopifyMap()
        {
            // Every line lists the Shopify header first and the property name second, so files
            // headed either way can be read, while writing uses the first; for Handle, Title,
            // Vendor, Collection, Tags, Published and Status the two are identical.
            Map(x => x.Handle).Name("Handle", "Handle");
            Map(x => x.Title).Name("Title", "Title");
            // Example: a written file gets the header Body (HTML), and a file read with the header
            // Body also fills this property.
            Map(x => x.Body).Name("Body (HTML)", "Body");
            Map(x => x.Vendor).Name("Vendor", "Vendor");
            Map(x => x.Collection).Name("Collection", "Collection");
            Map(x => x.StandardizedProductType).Name("Standardized Product Type", "StandardizedProductType");
            Map(x => x.CustomProductType).Name("Custom Product Type", "CustomProductType");
            Map(x => x.Tags).Name("Tags", "Tags");
            Map(x => x.Published).Name("Published", "Published");
            Map(x => x.Option1Name).Name("Option1 Name", "Option1Name");
            Map(x => x.Option1Value).Name("Option1 Value", "Option1Value");
            Map(x => x.Option2Name).Name("Option2 Name", "Option2Name");
            Map(x => x.Option2Value).Name("Option2 Value", "Option2Value");
            Map(x => x.Option3Name).Name("Option3 Name", "Option3Name");
            Map(x => x.Option3Value).Name("Option3 Value", "Option3Value");
            Map(x => x.VariantSKU).Name("Variant SKU", "VariantSKU");
            Map(x => x.VariantGrams).Name("Variant Grams", "VariantGrams");
            Map(x => x.VariantInventoryTracker).Name("Variant Inventory Tracker", "VariantInventoryTracker");
            Map(x => x.VariantInventoryQty).Name("Variant Inventory Qty", "VariantInventoryQty");
            Map(x => x.VariantInventoryPolicy).Name("Variant Inventory Policy", "VariantInventoryPolicy");
            Map(x => x.VariantFulfullmentService).Name("Variant Fulfullment Service", "VariantFulfullmentService");
            Map(x => x.VariantPrice).Name("Variant Price", "VariantPrice");
            Map(x => x.VariantCompareAtPrice).Name("Variant Compare At Price", "VariantCompareAtPrice");
            Map(x => x.VariantRequiresShipping).Name("Variant Requires Shipping", "VariantRequiresShipping");
            Map(x => x.VariantTaxable).Name("Variant Taxable", "VariantTaxable");
            Map(x => x.VariantBarcode).Name("Variant Barcode", "VariantBarcode");
            Map(x => x.ImageSrc).Name("Image Src", "ImageSrc");
            Map(x => x.ImagePosition).Name("Image Position", "ImagePosition");
            Map(x => x.ImageAltText).Name("Image Alt Text", "ImageAltText");
            Map(x => x.GiftCard).Name("Gift Card", "GiftCard");
            Map(x => x.SEOTitle).Name("SEO Title", "SEOTitle");
            Map(x => x.SEODescription).Name("SEO Description", "SEODescription");
            // The slash and the spaces around it are part of the header text and must appear
            // exactly so in a file being read.
            Map(x => x.GoogleShopProductCategory).Name("Google Shopping / Google Product Category", "GoogleShopProductCategory");
            Map(x => x.GoogleShopGender).Name("Google Shopping / Gender", "GoogleShopGender");
            Map(x => x.GoogleShopAgeGroup).Name("Google Shopping / Age Group", "GoogleShopAgeGroup");
            Map(x => x.GoogleShopMPN).Name("Google Shopping / MPN", "GoogleShopMPN");
            Map(x => x.GoogleShopAdWordsGrouping).Name("Google Shopping / AdWords Grouping", "GoogleShopAdWordsGrouping");
            Map(x => x.GoogleShopAdWordsLabels).Name("Google Shopping / AdWords Labels", "GoogleShopAdWordsLabels");
            Map(x => x.GoogleShopCondition).Name("Google Shopping / Condition", "GoogleShopCondition");
            Map(x => x.GoogleShopCustomProduct).Name("Google Shopping / Custom Product", "GoogleShopCustomProduct");
            Map(x => x.GoogleShopCustomLabel0).Name("Google Shopping / Custom Label 0", "GoogleShopCustomLabel0");
            Map(x => x.GoogleShopCustomLabel1).Name("Google Shopping / Custom Label 1", "GoogleShopCustomLabel1");
            Map(x => x.GoogleShopCustomLabel2).Name("Google Shopping / Custom Label 2", "GoogleShopCustomLabel2");
            Map(x => x.GoogleShopCustomLabel3).Name("Google Shopping / Custom Label 3", "GoogleShopCustomLabel3");
            Map(x => x.GoogleShopCustomLabel4).Name("Google Shopping / Custom Label 4", "GoogleShopCustomLabel4");
            Map(x => x.VariantImg).Name("Variant Image", "VariantImg");
            Map(x => x.VariantWeightUnit).Name("Variant Weight Unit", "VariantWeightUnit");
            Map(x => x.VariantTaxCode).Name("Variant Tax Code", "VariantTaxCode");
            Map(x => x.CostPerItem).Name("Cost Per Item", "CostPerItem");
            // Decimal like VariantPrice, whereas VariantCompareAtPrice is text, so a blank
            // international price fails on read but a blank compare-at price does not.
            Map(x => x.PriceInternational).Name("Price / International", "PriceInternational");
            Map(x => x.CompareAtPriceInternational).Name("Compare At Price / International", "CompareAtPriceInternational");
            // Mapped last, so Status is the final column written.
            Map(x => x.Status).Name("Status", "Status");
        }
    }
}
