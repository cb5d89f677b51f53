/*
 * Status of one replication link: a master flag, two sequence numbers and an optional bulk-file
 * request Gid.
 */
using System;

namespace Galtefen.Charm.Objects.Replication
{
    public class ReplicationV3StatusDto
    {
        public string ReplicationLinkId { get; set; }
        public bool IsMaster { get; set; }
        public int Sequence { get; set; }
        public int SecondarySequence { get; set; }
        public Guid? BulkFileRequestGid { get; set; }
    }
}
