/*
 * Exposes one shared instance of each attribute, created once when the class is first used.
 */
using Galtefen.Charm.Constants.Products.Attributes;

namespace Galtefen.Charm.Constants.Products
{
    public static class ProductAttributes
    {
        public static MetalsAttribute Metals { get; } = new MetalsAttribute();

        public static StonesAttribute Stones { get; } = new StonesAttribute();
    }
}
