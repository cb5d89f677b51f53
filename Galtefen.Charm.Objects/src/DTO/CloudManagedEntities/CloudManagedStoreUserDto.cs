/*
 * Cloud-managed user matched by name, with an inactive flag, comments and revision time, plus
 * optional Gid links to a group, gender, position and type.
 */
using System;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.Dto.CloudManagedEntities
{
    public class CloudManagedStoreUserDto : Equ.MemberwiseEquatable<CloudManagedStoreUserDto>, ICloudManagedEntityMatchedByNameDto
    {
        public Guid Gid { get; set; }
        public string Name { get; set; }
        public bool InActive { get; set; }
        public string Comments { get; set; }
        public DateTime CloudRevTime { get; set; }

        public Guid? GroupGid { get; set; }
        public Guid? GenderGid { get; set; }
        public Guid? PositionGid { get; set; }
        public Guid? TypeGid { get; set; }
    }
}
