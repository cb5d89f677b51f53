/*
 * Replication status row for one store: last sequence number and checkpoint, and the state of a
 * replication service with success and failure times, counts, running flag and message.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class StoreReplicationListDto
    {
        public int? Id { get; set; }

        public string Code { get; set; }

        public int LastSequenceNumber { get; set; }

        public DateTime? LastSuccessfulCheckpoint { get; set; }

        /// <summary>
        /// Filled in as its own int; nothing here computes it from LastSuccessfulCheckpoint.
        /// </summary>
        public int SecondsSinceLastSuccessfulCheckpoint { get; set; }

        public DateTime? RepV3ServiceStateLastSuccess { get; set; }

        /// <summary>
        /// The casing REpV3 here and Repv3 below is part of the names, so bindings must use them as
        /// written.
        /// </summary>
        public DateTime? REpV3ServiceStateLastFailure { get; set; }

        public string RepV3ServiceStateLastFailureReason { get; set; }

        public int RepV3ServiceStateTotalSuccesses { get; set; }

        public int RepV3ServiceStateTotalFailures { get; set; }

        public int RepV3ServiceStateCurrentFailures { get; set; }

        public bool RepV3ServiceStateIsRunning { get; set; }

        public DateTime? RepV3ServiceStateStartTime { get; set; }

        public string Repv3ServiceStateMessage { get; set; }
    }
}
