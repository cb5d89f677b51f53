/*
 * Combines the entity-revision and revision contracts and adds a read-only integer Sequence.
 */
namespace Galtefen.Charm.Replication.Protocol.Objects
{
	public interface IReplicatedEntityRevisionDetails : IReplicatedEntityRevision, IReplicationRevision
	{
		int Sequence { get; }
	}
}
