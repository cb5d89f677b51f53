/*
 * Cloud-side employee type: only Gid, Name and CloudRevTime, the members
 * ICloudManagedEntityMatchedByNameDto requires.
 */
using System;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.Dto.CloudManagedEntities
{
    public class CloudManagedStoreEmployeeTypeDto : ICloudManagedEntityMatchedByNameDto
    {
        public Guid Gid { get; set; }
        public string Name { get; set; }
        public DateTime CloudRevTime { get; set; }
    }
}
