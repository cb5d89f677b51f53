/*
 * Describes one replication bulk file: generation time, optional computer Gid, API key and
 * sequence.
 */
using System;

namespace Galtefen.Charm.Objects.Replication
{
    public class ReplicationV3BulkFileIndexDto
    {
        public DateTime GeneratedDate { get; set; }
        public Guid? ComputerGid { get; set; }
        public string ApiKey { get; set; }
        public int Sequence { get; set; }
    }
}
