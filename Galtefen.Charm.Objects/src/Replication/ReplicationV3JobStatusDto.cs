/*
 * Status request for one job on a replication link, with a has-started flag and a flag for
 * completing errored jobs.
 */
using System;

namespace Galtefen.Charm.Objects.Replication
{
    public class ReplicationV3JobStatusDto
    {
        public Guid JobGid { get; set; }
        public bool HasStarted { get; set; }
        public string ReplicationLinkId { get; set; }
        public bool SetCompletedIfErrored { get; set; }
    }
}
