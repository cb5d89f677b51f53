/*
 * Records one timed span tied to an EmployeeGid, keeping start and end times twice, with a
 * separate Server-suffixed pair, beside a stored TotalMinutes that nothing here computes.
 */
using Galtefen.Charm.Objects.Equ;
using System;

namespace Galtefen.Charm.Objects.DTO.Management
{
    public class ClockEntryDto : MemberwiseEquatable<ClockEntryDto>
    {
        public Guid Gid { get; set; }

        public Guid EmployeeGid { get; set; }

        public DateTime? StartTimeStamp { get; set; }

        public DateTime? EndTimeStamp { get; set; }

        public DateTime? StartTimeStampServer { get; set; }

        public DateTime? EndTimeStampServer { get; set; }

        public int TotalMinutes { get; set; }
    }
}
