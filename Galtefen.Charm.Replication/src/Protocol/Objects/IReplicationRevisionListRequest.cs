/*
 * Read-only request parameters: a starting sequence number and a batch size.
 */
namespace Galtefen.Charm.Replication.Protocol.Objects
{
	public interface IReplicationRevisionListRequest
	{
		int SinceSequenceNumber { get; }
		int BatchSize { get; }
	}
}
