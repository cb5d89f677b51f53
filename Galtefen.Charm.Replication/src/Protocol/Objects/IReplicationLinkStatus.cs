/*
 * Describes one link's replication status as all-settable values, keyed by a source computer
 * string and an entity type. It holds last store and cloud sequences, send times, and the last
 * full verification time and error count, plus the source that reported the status and that
 * source's current sequence.
 */
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Replication.Common;
using System;

namespace Galtefen.Charm.Replication.Protocol.Objects
{
	public interface IReplicationLinkStatus
	{
		string SourceComputerGuid { get; set; }
		ReplicatedEntityType EntityType { get; set; }
		/// <summary>
		/// Nullable members let any value stay unset, which is distinct from zero.
		/// </summary>
		int? LastStoreSequence { get; set; }
		int? LastCloudSequence { get; set; }
		DateTime? LastTimeStoreDataSent { get; set; }
		DateTime? LastTimeCloudDataSent { get; set; }
		DateTime? LastTimeFullVerificationDone { get; set; }
		int? LastFullVerificationErrors { get; set; }
		ReplicationSourceType StatusSource { get; set; }
		int? StatusSourceCurrentSequence { get; set; }
	}
}
