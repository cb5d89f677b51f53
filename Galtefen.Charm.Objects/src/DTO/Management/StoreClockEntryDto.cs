/*
 * Records one employee clock entry with two pairs of optional start and end timestamps, one pair
 * suffixed Server, plus a TotalMinutes count. It is replicated as ClockEntry.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Management
{
    [ReplicatedEntity(ReplicatedEntityType.ClockEntry)]
    public class StoreClockEntryDto : MemberwiseEquatable<StoreClockEntryDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        public Guid Gid { get; set; }

        [Obsolete("Use EmployeeMasterId Instead")]
        public Guid EmployeeGid { get; set; }

        public int? EmployeeMasterId { get; set; }

        public DateTime? StartTimeStamp { get; set; }

        public DateTime? EndTimeStamp { get; set; }

        public DateTime? StartTimeStampServer { get; set; }

        public DateTime? EndTimeStampServer { get; set; }

        /// <summary>
        /// TotalMinutes is stored rather than computed from the timestamps here, so whoever sets
        /// the times must keep this value in step with them.
        /// </summary>
        public int TotalMinutes { get; set; }
    }
}
