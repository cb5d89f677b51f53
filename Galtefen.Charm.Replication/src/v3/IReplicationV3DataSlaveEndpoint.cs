/*
 * Accepts an enumerable of v3 payload DTOs and returns one put-items result DTO.
 */
using System.Collections.Generic;

namespace Galtefen.Charm.Replication.v3
{
	public interface IReplicationV3DataSlaveEndpoint
	{
		ReplicationV3PutItemsResultDto PutItems(IEnumerable<ReplicationV3DataPayloadDto> items);
	}
}
