/*
 * One report date's summary, carried as a single string.
 */
using System;

namespace Galtefen.Charm.Replication.Protocol.Objects
{
    public class ReplicatedEntitySummaryDto
    {
        public DateTime ReportDate { get; set; }
        public string Summary { get; set; }
    }
}
