using Galtefen.Framework.Business.Model;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Explicit values keep each member's number fixed if members are reordered.
    /// </summary>
    public enum ProductType
    {
        Product = 1,
        ProductGroup = 2,
        ProductKit = 3,

        // The same types under the names the invoice and product code use.
        StandardProduct = Product,
        Physical = Product,
        Inventory = Product,
        Group = ProductGroup,
        GroupHead = ProductGroup,
        Kit = ProductKit,
        ItemKit = ProductKit,
        // The names of the product XML export (its type column: 1 product, 2 group, 3 certificate)
        // and of the cloud's product sync (a configurable product, an individual one that needs a
        // group option name, a stock product).
        GaltefenProduct = Product,
        Stock = Product,
        GroupProduct = ProductGroup,
        Individual = ProductGroup,
        Certificate = ProductKit,
        Configurable = ConfigurableParent,

        // Types the invoice checks for (no location needed for a service, no sale of a configurable
        // parent, no serial or kit handling for equipment); no product is stored with them.
        Service = 10,
        Equipment = 11,
        ConfigurableParent = 12,

        // The place of an invoice line with no product when the Argentine printer orders the lines.
        Discount = 13
    }

}
