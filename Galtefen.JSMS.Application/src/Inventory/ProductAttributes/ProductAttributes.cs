namespace Galtefen.JSMS.Application.Inventory.ProductAttributes
{
    /// <summary>
    /// The product attributes screen under the name the Products tab opens it by: the attribute list.
    /// </summary>
    public class ProductAttributes : ProductAttributeList
    {
    }
}
