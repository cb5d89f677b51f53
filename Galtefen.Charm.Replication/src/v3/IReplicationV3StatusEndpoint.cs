/*
 * One parameterless call that returns a v3 status DTO.
 */
namespace Galtefen.Charm.Replication.v3
{
	public interface IReplicationV3StatusEndpoint
	{
		ReplicationV3StatusDto Status();
	}
}
