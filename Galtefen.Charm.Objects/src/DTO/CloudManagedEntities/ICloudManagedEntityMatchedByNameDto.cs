/*
 * Contract for cloud DTOs that carry a Gid, a Name and a cloud revision time.
 */
using System;

namespace Galtefen.Charm.Objects.Dto.CloudManagedEntities
{
    public interface ICloudManagedEntityMatchedByNameDto : Specs.IIdentifiedByGid
    {
        DateTime CloudRevTime { get; set; }
        string Name { get; set; }
    }
}
