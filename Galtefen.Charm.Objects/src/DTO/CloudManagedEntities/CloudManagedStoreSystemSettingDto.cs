/*
 * One cloud-managed setting as a name and value string with its cloud revision time; equality
 * compares all three members.
 */
using System;
using Galtefen.Charm.Objects.Dto.Settings;

namespace Galtefen.Charm.Objects.Dto.CloudManagedEntities
{
    public class CloudManagedStoreSystemSettingDto : Equ.MemberwiseEquatable<CloudManagedStoreSystemSettingDto>
    {
        public string Setting { get; set; }
        public string Value { get; set; }
        public DateTime CloudRevTime { get; set; }
    }
}
