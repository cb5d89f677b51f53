/*
 * Client for the V3 store-to-cloud replication routes. StoreReplicationV3 exposes three
 * sub-clients: item push and job tracking, polling for validation requests with acknowledgements,
 * and bulk file jobs keyed by a Guid. Each property read builds a new sub-client over the same
 * rest interface, so nothing is cached between reads. Routes carry identifiers in the query string
 * or path rather than an API key.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Galtefen.Charm.Objects.Replication;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.CharmSysCloud.Dto.StoreApi;

namespace Galtefen.CharmSysCloud.Client.Store
{
	public class StoreReplicationV3 : CharmSysCloudClientBase
	{
		public StoreReplicationV3(CharmSysCloudRestInterface client) : base(client)
		{ }

        /// <summary>
        /// Unlike the lazy properties in StoreData, these create a fresh object on every access.
        /// </summary>
        public StoreReplicationV3Store2Cloud Store2Cloud => new StoreReplicationV3Store2Cloud(_restInterface);
		public StoreReplicationV3ValidationRequests ValidationRequests => new StoreReplicationV3ValidationRequests(_restInterface);
		public StoreReplicationV3Store2CloudBulkFileJob Store2CloudBulkJob => new StoreReplicationV3Store2CloudBulkFileJob(_restInterface);
    }

    public class StoreReplicationV3Store2Cloud : CharmSysCloudClientBase
	{
		public StoreReplicationV3Store2Cloud(CharmSysCloudRestInterface client) : base(client)
		{ }

		public async Task<ReplicationV3StatusDto> Status(string replicationLinkId, CancellationToken token)
		{
			return await _restInterface.Get<ReplicationV3StatusDto>($"storeapi/v2/replication/v3/store2cloud?replicationLinkId={replicationLinkId}", 30, token);
		}
		/// <summary>
		/// batchCommit is formatted by bool.ToString, so true yields "&amp;batchCommit=True". The
		/// items sequence is sent as the POST body.
		/// </summary>
		public async Task<ReplicationV3PutItemsResultDto> PutItems(IEnumerable<ReplicationV3DataPayloadDto> items, string replicationLinkId, bool batchCommit = false, CancellationToken token = default(CancellationToken))
		{
            return await _restInterface.PostAndReceive<ReplicationV3PutItemsResultDto>($"storeapi/v2/replication/v3/store2cloud?replicationLinkId={replicationLinkId}&batchCommit={batchCommit}", items, token);
        }
		/// <summary>
		/// The enum is cast to its integer value in the path. For example, fromMasterId=100 and
		/// take=50 give ".../entities/{n}?fromMasterId=100&amp;take=50". There is no token
		/// parameter, so the caller can't cancel this call.
		/// </summary>
		public async Task<IEnumerable<TDtoType>> GetItems<TDtoType>(ReplicatedEntityType entityType, int fromMasterId, int take)
		{
			return await _restInterface.Get<IEnumerable<TDtoType>>($"storeapi/v2/replication/v3/store2cloud/entities/{(int)entityType}?fromMasterId={fromMasterId}&take={take}");
		}

		/// <summary>
		/// Three verbs share the store2cloudjob route: GET lists pending jobs, PUT updates a job
		/// and POST begins one. Each returns the job DTO or DTOs that the server sends back.
		/// </summary>
		public async Task<IEnumerable<ReplicationV3JobDto>> GetPendingJobs(CancellationToken token = default(CancellationToken))
		{
			return await _restInterface.Get<IEnumerable<ReplicationV3JobDto>>($"storeapi/v2/replication/v3/store2cloudjob", 60, token);
		}
		public async Task<ReplicationV3JobDto> UpdateJob(ReplicationV3JobDto dto, CancellationToken token)
		{
            return await _restInterface.PutAndReceive<ReplicationV3JobDto>("storeapi/v2/replication/v3/store2cloudjob", dto, token);
		}

		public async Task<ReplicationV3JobDto> BeginJob(ReplicationV3JobStartDto dto, CancellationToken token)
		{
            return await _restInterface.PostAndReceive<ReplicationV3JobDto>("storeapi/v2/replication/v3/store2cloudjob", dto, token);
		}
	}

    public class StoreReplicationV3ValidationRequests : CharmSysCloudClientBase
	{
		public StoreReplicationV3ValidationRequests(CharmSysCloudRestInterface client) : base(client)
		{ }

		/// <summary>
		/// Get reads the queued validation requests, and PostAck sends an acknowledgement to the
		/// same route without reading a response body.
		/// </summary>
		public async Task<IEnumerable<StoreReplicationV3ValidationRequestQueueDto>> Get(CancellationToken token = default(CancellationToken))
		{
			return await _restInterface.Get<IEnumerable<StoreReplicationV3ValidationRequestQueueDto>>($"storeapi/v2/replication/v3/validationRequests", 60, token);
		}

		public async Task PostAck(StoreReplicationV3ValidationRequestQueueAckDto dto, CancellationToken token = default(CancellationToken))
		{
			await _restInterface.Post($"storeapi/v2/replication/v3/validationRequests", dto, token);
		}
	}

	public class StoreReplicationV3Store2CloudBulkFileJob : CharmSysCloudClientBase
	{
		/// <summary>
		/// Each method below joins a suffix to this base route. Every call, job creation included,
		/// is a GET.
		/// </summary>
		private string _baseUrl = "storeapi/v2/replication/v3/store2cloudbulkfilejob";
        public StoreReplicationV3Store2CloudBulkFileJob(CharmSysCloudRestInterface client) : base(client)
        { }

		public async Task<ReplicationV3BulkFileJobCreateResponseDto> CreateJob(CancellationToken token)
		{
			return await _restInterface.Get<ReplicationV3BulkFileJobCreateResponseDto>($"{_baseUrl}/newjob", 30, token);
		}
		/// <summary>
		/// Uploaded, Resumed and Status take the job Guid as a path segment. Status puts it
		/// straight after the base route with no suffix.
		/// </summary>
		public async Task<ReplicationV3BulkFileJobUploadCompletedResponseDto> Uploaded(Guid jobGid, CancellationToken token)
		{
            return await _restInterface.Get<ReplicationV3BulkFileJobUploadCompletedResponseDto>($"{_baseUrl}/uploaded/{jobGid}", 30, token);

        }
		public async Task<ReplicationV3BulkFileJobResumedResponseDto> Resumed(Guid jobGid, CancellationToken token)
		{
            return await _restInterface.Get<ReplicationV3BulkFileJobResumedResponseDto>($"{_baseUrl}/resumed/{jobGid}", 30, token);
		}
		public async Task<ReplicationV3BulkFileJobStatusResponseDto> Status(Guid jobGid, CancellationToken token)
		{
            return await _restInterface.Get<ReplicationV3BulkFileJobStatusResponseDto>($"{_baseUrl}/{jobGid}", 30, token);
		}
	}
}
