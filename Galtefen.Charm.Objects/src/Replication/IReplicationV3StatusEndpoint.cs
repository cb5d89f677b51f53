/*
 * One call that returns the replication v3 status DTO.
 */
namespace Galtefen.Charm.Objects.Replication
{
    public interface IReplicationV3StatusEndpoint
    {
        ReplicationV3StatusDto Status();
    }
}
