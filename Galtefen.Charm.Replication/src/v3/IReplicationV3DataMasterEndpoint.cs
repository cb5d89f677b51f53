/*
 * Given a starting sequence and a batch size, returns an enumerable of v3 payload DTOs.
 */
using System.Collections.Generic;

namespace Galtefen.Charm.Replication.v3
{
	public interface IReplicationV3DataMasterEndpoint
	{
		IEnumerable<ReplicationV3DataPayloadDto> GetItems(int sinceSequence, int batchSize);
	}
}
