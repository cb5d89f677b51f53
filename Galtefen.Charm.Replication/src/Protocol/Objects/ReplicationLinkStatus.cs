/*
 * Replication progress for one entity type on a link: the last sequence and send time for each
 * side, the last full verification with its error count, and which side reported the status. The
 * runner reads LastCloudSequence from both endpoints and counts null as 0.
 */
using System;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Replication.Protocol.Objects
{
    public class ReplicationLinkStatus : IReplicationLinkStatus
    {
        public string SourceComputerGuid { get; set; }
        public ReplicatedEntityType EntityType { get; set; }
        public int? LastStoreSequence { get; set; }
        public int? LastCloudSequence { get; set; }
        public DateTime? LastTimeStoreDataSent { get; set; }
        public DateTime? LastTimeCloudDataSent { get; set; }
        public DateTime? LastTimeFullVerificationDone { get; set; }
        public int? LastFullVerificationErrors { get; set; }
        public Common.ReplicationSourceType StatusSource { get; set; }
        public int? StatusSourceCurrentSequence { get; set; }
    }
}
