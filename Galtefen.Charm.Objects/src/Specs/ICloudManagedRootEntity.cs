/*
 * Flags an entity as cloud managed, with an optional cloud revision time.
 */
using System;

namespace Galtefen.Charm.Objects.Specs
{
    public interface ICloudManagedRootEntity
    {
        bool IsCloudManaged { get; set; }
        DateTime? CloudRevTime { get; set; }

    }
}
