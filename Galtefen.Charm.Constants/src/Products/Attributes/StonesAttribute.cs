/*
 * Attribute with id 2; its only value, diamond, maps to value id 1.
 */
using System;

namespace Galtefen.Charm.Constants.Products.Attributes
{
    public class StonesAttribute : ProductAttribute
    {
        internal StonesAttribute() : base(2)
        {
        }

        public Guid Diamond => GuidForAttributeValue(1);
    }
}
