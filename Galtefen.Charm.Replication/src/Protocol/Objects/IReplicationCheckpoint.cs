/*
 * Holds two settable values: a replication source and the last sent sequence number.
 */
using Galtefen.Charm.Replication.Common;

namespace Galtefen.Charm.Replication.Protocol.Objects
{
	public interface IReplicationCheckpoint
	{
		ReplicationSourceType ReplicationSource { get; set; }
		int LastSentSequence { get; set; }
	}
}
