/*
 * Cloud-side employee gender: only Gid, Name and CloudRevTime, the three members
 * ICloudManagedEntityMatchedByNameDto requires.
 */
using System;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.Dto.CloudManagedEntities
{
    public class CloudManagedStoreEmployeeGenderDto : ICloudManagedEntityMatchedByNameDto
    {
        public Guid Gid { get; set; }
        public string Name { get; set; }
        public DateTime CloudRevTime { get; set; }
    }
}
