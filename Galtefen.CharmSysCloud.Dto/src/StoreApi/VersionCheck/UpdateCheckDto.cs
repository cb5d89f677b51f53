/*
 * Names a machine by MachineGid and gives its CurrentVersion string for an update check.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.StoreApi.VersionCheck
{
    public class UpdateCheckDto
    {
        public string CurrentVersion { get; set; }
        public Guid MachineGid { get; set; }
    }
}
