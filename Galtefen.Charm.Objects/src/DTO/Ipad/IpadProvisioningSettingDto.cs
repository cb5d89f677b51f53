/*
 * Carries one provisioning setting for the iPad contract: a string key paired with a string value,
 * identified by a Gid.
 */
using System;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Ipad;

namespace Galtefen.Charm.Objects.DTO.Ipad
{
    public class IpadProvisioningSettingDto : IIpadProvisioningSetting, IIdentifiedByGid
    {
        public Guid Gid { get; set; }

        public string SettingKey { get; set; }

        public string SettingValue { get; set; }
    }
}
