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

        // Types the invoice checks for (no location needed for a service, no sale of a configurable
        // parent, no serial or kit handling for equipment); no product is stored with them.
        Service = 10,
        Equipment = 11,
        ConfigurableParent = 12,

        // The place of an invoice line with no product when the Argentine printer orders the lines.
        Discount = 13
    }

}
