/*
 * The master side returns payload batches from a sequence number and batch size; the slave side
 * takes payloads and returns a put result.
 */
using System.Collections.Generic;

namespace Galtefen.Charm.Objects.Replication
{
    public interface IReplicationV3DataMasterEndpoint
    {
        IEnumerable<ReplicationV3DataPayloadDto> GetItems(int sinceSequence, int batchSize);
    }

    public interface IReplicationV3DataSlaveEndpoint
    {
        ReplicationV3PutItemsResultDto PutItems(IEnumerable<ReplicationV3DataPayloadDto> items);
    }

}
