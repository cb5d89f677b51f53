/*
 * Reports what one machine has installed, keyed by MachineGid; StoreComputerDto has MachineGid,
 * MachineName, DisplayVersion, SetupType and UpdaterVersion with the same names and types, so
 * values copy across by name.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.StoreApi.VersionCheck
{
    public class VersionReportDto
    {
        public Guid MachineGid { get; set; }
        public string MachineName { get; set; }
        public string DisplayName { get; set; }
        public string DisplayVersion { get; set; }
        public string SelectedComponents { get; set; }
        public string SetupType { get; set; }
        public string InstallLocation { get; set; }
        public bool Installed { get; set; }
        public string UpdaterVersion { get; set; }
        public string SaltId { get; set; }
    }
}
