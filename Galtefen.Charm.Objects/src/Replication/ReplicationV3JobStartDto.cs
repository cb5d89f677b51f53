/*
 * Asks to start the replication job with the given id on a link, with a target sequence, an
 * optional single entity-type filter and comments.
 */
using System;
using Galtefen.Charm.Objects.Specs.System;


namespace Galtefen.Charm.Objects.Replication
{
    public class ReplicationV3JobStartDto
    {
        public Guid JobGid { get; set; }
        public int TargetSequence { get; set; }
        public string ReplicationLinkId { get; set; }
        public ReplicatedEntityType? EntityFilter { get; set; }
        public string Comments { get; set; }
    }
}
