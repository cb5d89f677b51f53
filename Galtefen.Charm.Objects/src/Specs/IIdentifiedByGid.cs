/*
 * Anything keyed by a Guid Gid; several specs and DTOs here extend or implement it.
 */
using System;

namespace Galtefen.Charm.Objects.Specs
{
    public interface IIdentifiedByGid
    {
        Guid Gid { get; set; }
    }
}
