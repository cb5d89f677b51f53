/*
 * Exposes a read-only integer revision and its time, typed as a string.
 */
namespace Galtefen.Charm.Replication.Protocol.Objects
{
    public interface IReplicationRevision
    {
        int Rev { get; }
        string RevTime { get; }
    }
}
