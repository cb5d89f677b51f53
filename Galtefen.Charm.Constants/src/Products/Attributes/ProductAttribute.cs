/*
 * Base for attributes: it holds the attribute id and derives the attribute GUID and its value
 * GUIDs through CharmGuidGenerator, using the attribute id as parent.
 */
using System;

namespace Galtefen.Charm.Constants.Products.Attributes
{
    public class ProductAttribute
    {
        public Guid AttributeGuid { get; }

        public int AttributeId { get; set; }

        internal ProductAttribute(int attributeId)
        {
            AttributeGuid = CharmGuidGenerator.CharmGuid(CharmGuidGenerator.EntityTypes.ProductAttribute, attributeId, 0);
            AttributeId = attributeId;
        }

        internal Guid GuidForAttributeValue(int id)
        {
            // Reads AttributeId on each call, so setting it changes value GUIDs but not
            // AttributeGuid.
            return CharmGuidGenerator.CharmGuid(CharmGuidGenerator.EntityTypes.ProductAttributeValue, id, AttributeId);
        }
    }
}
