/*
 * Attribute with id 1, whose values gold, silver and rose gold map to value ids 1 to 3.
 */
using System;

namespace Galtefen.Charm.Constants.Products.Attributes
{
    public class MetalsAttribute : ProductAttribute
    {
        internal MetalsAttribute() : base(1)
        {
        }

        public Guid Gold => GuidForAttributeValue(1);

        public Guid Silver => GuidForAttributeValue(2);

        public Guid RoseGold => GuidForAttributeValue(3);
    }
}
