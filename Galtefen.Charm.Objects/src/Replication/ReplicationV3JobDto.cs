/*
 * Snapshot of one replication job: its id and link, its state and lifecycle timestamps, error
 * tracking, sequence markers, per-outcome entity counters and an optional entity-type filter.
 */
using System;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.Replication
{
    public class ReplicationV3JobDto
    {
        public Guid JobGid { get; set; }
        public string ReplicationLinkId { get; set; }
        public ReplicationV3JobState State { get; set; }
        public bool IsStoreJob { get; set; }
        public DateTime? CreatedTime { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public DateTime? LastUpdateTime { get; set; }
        public DateTime? LastErroredTime { get; set; }
        public int ConsecutiveErrors { get; set; }
        /// <summary>
        /// These starting sequences stay null until set, unlike LastSuccessfulSequence, which
        /// defaults to 0.
        /// </summary>
        public int? InitialCloudSequence { get; set; }
        public int? InitialStoreSequence { get; set; }
        public int TimesStarted { get; set; }
        public int LastSuccessfulSequence { get; set; }
        public bool IsValidationJob { get; set; }
        public int EntitiesCreated { get; set; }
        public int EntitiesUpdated { get; set; }
        public int EntitiesDeleted { get; set; }
        public int EntitiesMatched { get; set; }
        public bool Error { get; set; }
        public string ErrorMessage { get; set; }
        public bool Finished { get; set; }
        public ReplicatedEntityType? EntityFilter { get; set; }
        public string Comments { get; set; }

        /// <summary>
        /// Builds a compact summary of the four counters in fixed order: matched, created, updated,
        /// deleted. For example, 10, 2, 0 and 1 give "M:10 C:2 U:0 D:1".
        /// </summary>
        public string GetStatsString()
        {
            return $"M:{this.EntitiesMatched} C:{this.EntitiesCreated} U:{this.EntitiesUpdated} D:{this.EntitiesDeleted}";
        }
    }
}
