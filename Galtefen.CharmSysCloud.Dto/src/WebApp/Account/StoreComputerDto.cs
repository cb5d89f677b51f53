/*
 * Describes one computer at a store; its MachineGid, MachineName, DisplayVersion, SetupType and
 * UpdaterVersion share names and types with VersionReportDto, and ReportDate is required.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class StoreComputerDto : DataObjectDto
    {
        public bool Active { get; set; }
        public string MachineName { get; set; }
        public DateTime ReportDate { get; set; }
        public string DisplayVersion { get; set; }
        public string SetupType { get; set; }
        public string UpdaterVersion { get; set; }
        public string Descrip { get; set; }
        public string LogMeInName { get; set; }
        public Guid MachineGid { get; set; }
    }
}
