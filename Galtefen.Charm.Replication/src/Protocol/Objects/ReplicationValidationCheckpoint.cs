/*
 * Reports one validation run to an endpoint's UpdateValidation: which side validated and by which
 * method, start and end times, counts of inserts, updates, deletes and matches, and any error.
 */
using System;
using Galtefen.Charm.Replication.Common;

namespace Galtefen.Charm.Replication.Protocol.Objects
{
    public class ReplicationValidationCheckpoint: IReplicationValidationCheckpoint
    {
        public ReplicationSourceType ValidationSource { get; set; }
        public int TotalInserts { get; set; }
        public int TotalUpdates { get; set; }
        public int TotalDeletes { get; set; }
        public int TotalMatches { get; set; }
        public ReplicationValidationType ReplicationValidationType { get; set; }
        public DateTime ValidationStartTime { get; set; }
        public DateTime ValidationEndTime { get; set; }
        public bool Errored { get; set; }
        public string ErrorMessage { get; set; }
    }
}
