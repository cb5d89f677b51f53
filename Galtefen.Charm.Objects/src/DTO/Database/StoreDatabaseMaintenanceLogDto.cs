/*
 * Logs one database maintenance run, with the operation name, optional start and end times, and
 * the messages it produced. It is tagged for replication as DatabaseMaintenanceLog.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using System;

namespace Galtefen.Charm.Objects.DTO.Database
{
    /// <summary>
    /// The leading zero in 05 does not change its value: C# has no octal literals, so this is the
    /// int 5.
    /// </summary>
    [ReplicatedEntity(ReplicatedEntityType.DatabaseMaintenanceLog, 05)]
    public class StoreDatabaseMaintenanceLogDto : MemberwiseEquatable<StoreDatabaseMaintenanceLogDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        public string MaintenanceOperation { get; set; }

        public string Messages { get; set; }
    }
}
