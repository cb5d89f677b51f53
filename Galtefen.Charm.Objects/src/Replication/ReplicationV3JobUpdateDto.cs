/*
 * A text message tied to the replication job with the given id.
 */
using System;

namespace Galtefen.Charm.Objects.Replication
{
    public class ReplicationV3JobUpdateDto
    {
        public Guid JobGid { get; set; }
        public string Message { get; set; }
    }
}
