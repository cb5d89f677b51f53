/*
 * Carries a group as the cloud manages it, matched by name through
 * ICloudManagedEntityMatchedByNameDto, with its inactive flag, comments, cloud revision time and
 * per-function allow flags.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.DTO.ECom;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.Dto.CloudManagedEntities
{
    public class CloudManagedStoreCharmGroupDto : Equ.MemberwiseEquatable<CloudManagedStoreCharmGroupDto>, ICloudManagedEntityMatchedByNameDto
    {
        public Guid Gid { get; set; }
        public string Name { get; set; }
        public bool InActive { get; set; }
        public string Comments { get; set; }
        public DateTime CloudRevTime { get; set; }
        public IEnumerable<CloudManagedStoreCharmGroupFunctionAccessDto> FunctionAccess { get; set; }
    }

    /// <summary>
    /// One named function and whether the group allows it; this class has no memberwise equality of
    /// its own.
    /// </summary>
    public class CloudManagedStoreCharmGroupFunctionAccessDto
    {
        public string Name { get; set; }
        public bool Allow { get; set; }
    }
}
