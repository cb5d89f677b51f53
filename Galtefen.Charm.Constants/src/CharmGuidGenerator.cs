/*
 * Builds fixed GUIDs by writing an entity type, a parent id and an id as decimal digits into the
 * hex groups.
 */
using System;

namespace Galtefen.Charm.Constants
{
    internal static class CharmGuidGenerator
    {
        internal enum EntityTypes
        {
            ProductAttribute = 1,
            ProductAttributeValue = 2
        }

        internal static Guid CharmGuid(EntityTypes entityType, int id, int parentId = 0)
        {
            // Value 3 of attribute 1 gives C0000000-0000-0002-0001-000000000003; a negative or
            // too-wide number breaks the format and the Guid constructor throws.
            var guid = new Guid(String.Format("C0000000-0000-{0}-{1}-{2}",
                ((int)entityType).ToString("D4"),
                parentId.ToString("D4"),
                id.ToString("D12")));

            return guid;
        }
    }
}
