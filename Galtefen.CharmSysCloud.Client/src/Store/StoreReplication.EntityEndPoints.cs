/*
 * Gives client-side access to the cloud store's replication REST API. StoreReplication hands out
 * endpoint objects for each entity type in two ways: through cached, obsolete properties with
 * fixed route names, or through GetEndpointFor, which looks up the route by DTO type. It also
 * offers store-wide async calls for zip-file jobs and inventory-log summaries. Each endpoint
 * builds URLs of the form storeapi/v2/replication/{route}/{action} and calls the rest interface
 * held by the base class. The metadata base covers status, validation, listing, revisions,
 * pre-send checks and summaries, and the generic subclass adds fetching, updating and ranged reads
 * of full entities. Endpoint methods block on the async calls with .Result or .Wait(), and every
 * date is sent as yyyy-MM-dd in the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.DTO.System;
using Galtefen.CharmSysCloud.Dto.StoreApi.StoreData;
using Galtefen.Charm.Replication.Protocol.API;
using Galtefen.Charm.Replication.Protocol.Objects;
using Galtefen.Charm.Objects.DTO.Invoice;
using System.Globalization;
using Galtefen.Charm.Replication.Common;
using System.Linq;

namespace Galtefen.CharmSysCloud.Client.Store
{
    public class StoreReplication : CharmSysCloudClientBase
    {
        /// <summary>
        /// Backing fields stay null until the matching property is first read, and that instance is
        /// then reused.
        /// </summary>
        private StoreReplicationEndPoint<StorePurchaseOrderDto> _purchaseOrders;

        private StoreReplicationEndPoint<StoreProductVendorDto> _productVendors;

        private StoreReplicationEndPoint<StoreUserDto> _storeUsers;

        private StoreReplicationEndPoint<StoreGroupDto> _storeGroups;

        private StoreReplicationEndPoint<StoreProductLocationDto> _storeProductLocations;

        private StoreReplicationEndPoint<StoreProductInventoryLogDto> _storeProductInventoryLogs;

        private StoreReplicationEndPoint<StoreOtherPaymentTypeDto> _storeOtherPaymentTypes;


        public StoreReplication(CharmSysCloudRestInterface client) : base(client)
        {
        }

        /// <summary>
        /// The fixed route strings in these properties must match the server's route names, because
        /// they are sent verbatim as the {route} segment.
        /// </summary>
        [Obsolete]
        public StoreReplicationEndPoint<StorePurchaseOrderDto> PurchaseOrders { get { return _purchaseOrders ?? (_purchaseOrders = new StoreReplicationEndPoint<StorePurchaseOrderDto>(_restInterface, "purchaseorder")); } }

        [Obsolete]
        public StoreReplicationEndPoint<StoreProductVendorDto> ProductVendors { get { return _productVendors ?? (_productVendors = new StoreReplicationEndPoint<StoreProductVendorDto>(_restInterface, "productvendor")); } }

        [Obsolete]
        public StoreReplicationEndPoint<StoreUserDto> StoreUsers { get { return _storeUsers ?? (_storeUsers = new StoreReplicationEndPoint<StoreUserDto>(_restInterface, "storeuser")); } }

        [Obsolete]
        public StoreReplicationEndPoint<StoreGroupDto> StoreGroups { get { return _storeGroups ?? (_storeGroups = new StoreReplicationEndPoint<StoreGroupDto>(_restInterface, "storegroup")); } }

        [Obsolete]
        public StoreReplicationEndPoint<StoreProductLocationDto> ProductLocations { get { return _storeProductLocations ?? (_storeProductLocations = new StoreReplicationEndPoint<StoreProductLocationDto>(_restInterface, "productlocation")); } }

        [Obsolete]
        public StoreReplicationEndPoint<StoreProductInventoryLogDto> ProductInventoryLogs { get { return _storeProductInventoryLogs ?? (_storeProductInventoryLogs = new StoreReplicationEndPoint<StoreProductInventoryLogDto>(_restInterface, "productInventoryLog")); } }

        [Obsolete]
        public StoreReplicationEndPoint<StoreOtherPaymentTypeDto> StoreOtherPaymentTypes { get { return _storeOtherPaymentTypes ?? (_storeOtherPaymentTypes = new StoreReplicationEndPoint<StoreOtherPaymentTypeDto>(_restInterface, "otherPaymentType")); } }



        /// <summary>
        /// Reads the route from the single entity registry rather than a hard-coded string, and
        /// builds a new, uncached endpoint on every call. First throws InvalidOperationException
        /// when no entry has a DtoType equal to TDtoType. For example,
        /// GetEndpointFor&lt;StoreUserDto&gt;() uses the Route of the entry whose DtoType is
        /// typeof(StoreUserDto).
        /// </summary>
        public StoreReplicationEndPoint<TDtoType> GetEndpointFor<TDtoType>()
        {
            var rootEndpoint =
                ReplicatedEntityDefinition.Entities.First(t => t.DtoType == typeof(TDtoType));
            return new StoreReplicationEndPoint<TDtoType>(_restInterface, rootEndpoint.Route);
        }

        public async Task<QueueCloudDataZipGenJobResults> QueueCloudDataZipJob()
        {
            return await _restInterface.Get<QueueCloudDataZipGenJobResults>("storeapi/v2/replication/zipfilejob/queue", 600);
        }

        /// <summary>
        /// The gid is placed directly into the path after status/.
        /// </summary>
        public async Task<CloudDataZipGenJobStatusDto> GetCloudDataZipJobStatus(Guid gid)
        {
            return await _restInterface.Get<CloudDataZipGenJobStatusDto>($"storeapi/v2/replication/zipfilejob/status/{gid}", 600);
        }

        public async Task<IEnumerable<StoreProductInventoryLogDailySummaryDto>> StoreProductInventoryLogDailySummaries()
        {
            return await _restInterface.Get<IEnumerable<StoreProductInventoryLogDailySummaryDto>>(
                $"storeapi/v2/replication/productinventorylog/dailySummary", 600);
        }

        /// <summary>
        /// The date is formatted with the invariant culture, so a local calendar or separators
        /// cannot change the path segment.
        /// </summary>
        public async Task<IEnumerable<StoreProductInventoryLogDto>> StoreProductInventoryLogsForReportDate(DateTime reportDate)
        {
            return await _restInterface.Get<IEnumerable<StoreProductInventoryLogDto>>(
                $"storeapi/v2/replication/productinventorylog/reportDate/{reportDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}", 600);
        }
    }


    #region End Point Operation Definitions

    /// <summary>
    /// Holds the shared route and the operations that need no knowledge of the entity type, so
    /// non-generic code can work with any endpoint through IReplicationMetadataEndPoint.
    /// </summary>
    public abstract class StoreReplicationMetaEndPoint : CharmSysCloudClientBase, IReplicationMetadataEndPoint
    {
        readonly CharmSysCloudRestInterface _client;
        /// <summary>
        /// Set once by the constructor and added to every URL this class and its subclass build.
        /// </summary>
        protected string _entityRoute = null;

        public ReplicationSourceType SourceType
        {
            get { return ReplicationSourceType.CloudStore; }
        }

        protected StoreReplicationMetaEndPoint(CharmSysCloudRestInterface client, string entityRoute)
            : base(client)
        {
            _entityRoute = entityRoute;
        }

        /// <summary>
        /// Blocks the calling thread until the GET completes; a failed request surfaces as the
        /// exception thrown by Task.Result.
        /// </summary>
        public ReplicationLinkStatus GetStatus()
        {
            return _restInterface.Get<ReplicationLinkStatus>("storeapi/v2/replication/" + _entityRoute + "/status", 600).Result;
        }

        /// <summary>
        /// Posts the checkpoint to the same status route that GetStatus reads, and returns the
        /// status the server sends back.
        /// </summary>
        public ReplicationLinkStatus UpdateStatus(ReplicationCheckpoint checkpoint)
        {
            return _restInterface.PostAndReceive<ReplicationLinkStatus>
                    ("storeapi/v2/replication/" + _entityRoute + "/status", checkpoint).Result;
        }

        /// <summary>
        /// Waits for the post to finish but returns nothing from the response.
        /// </summary>
        public void UpdateValidation(ReplicationValidationCheckpoint checkpoint)
        {
            _restInterface.Post("storeapi/v2/replication/" + _entityRoute + "/validation", checkpoint).Wait();
        }

        /// <summary>
        /// The optional lastId becomes an extra path segment only when supplied: startAt 0, take
        /// 100 and lastId 42 give .../list/0/100/42, while a null lastId gives .../list/0/100.
        /// </summary>
        public ReplicationListResult List(int startAt, int take, int? lastId = null)
        {
            var route = $"storeapi/v2/replication/{_entityRoute}/list/{startAt}/{take}";
            if (lastId != null)
            {
                route += $"/{lastId}";
            }
            return _restInterface.Get<ReplicationListResult>(route, 600).Result;
        }

        /// <summary>
        /// Deserialized as a List and returned through the IEnumerable interface.
        /// </summary>
        public IEnumerable<ReplicatedEntityRevisionDetails> Revisions(ReplicationRevisionListRequest request)
        {
            return _restInterface.PostAndReceive<List<ReplicatedEntityRevisionDetails>>
                ("storeapi/v2/replication/" + _entityRoute + "/revisions", request).Result;
        }

        /// <summary>
        /// Sends the revisions as the request body and returns the Guid list the server replies
        /// with.
        /// </summary>
        public IEnumerable<Guid> PresendCheck(IEnumerable<ReplicatedEntityRevision> items)
        {
            return _restInterface.PostAndReceive<List<Guid>>("storeapi/v2/replication/" + _entityRoute + "/presendcheck", items).Result;
        }

        /// <summary>
        /// Both dates are truncated to yyyy-MM-dd in the query string, so any time of day is not
        /// sent.
        /// </summary>
        public IEnumerable<ReplicatedEntitySummaryDto> Summary(DateTime fromDate, DateTime toDate)
        {
            return _restInterface.Get<IEnumerable<ReplicatedEntitySummaryDto>>(
                $"storeapi/v2/replication/" + _entityRoute + "/summary?fromDate=" + fromDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "&toDate=" + toDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), 600).Result;
        }
    }

    /// <summary>
    /// Adds operations that carry full entities of type TEntityType, reusing the route and rest
    /// interface from the base.
    /// </summary>
    public class StoreReplicationEndPoint<TEntityType> : StoreReplicationMetaEndPoint, IReplicationEndPoint<TEntityType>
    {
        public StoreReplicationEndPoint(CharmSysCloudRestInterface client, string entityRoute) : base(client, entityRoute)
        {
        }

        /// <summary>
        /// Sends the requested gids as a POST body rather than in the URL, then waits for the
        /// entity list.
        /// </summary>
        public IEnumerable<ReplicatedEntityDto<TEntityType>> GetEntities(IEnumerable<Guid> gids)
        {
            return _restInterface.PostAndReceive<IEnumerable<ReplicatedEntityDto<TEntityType>>>
                ("storeapi/v2/replication/" + _entityRoute + "/get", gids).Result;
        }

        /// <summary>
        /// Waits until the post completes, so a caller only continues after the upload has finished
        /// or thrown.
        /// </summary>
        public void UpdateEntities(IEnumerable<ReplicatedEntityDto<TEntityType>> entities)
        {
            _restInterface.Post("storeapi/v2/replication/" + _entityRoute + "/update", entities).Wait();
        }

        /// <summary>
        /// The date becomes the last path segment, formatted as yyyy-MM-dd.
        /// </summary>
        public IEnumerable<TEntityType> ReportDate(DateTime reportDate)
        {
            return _restInterface.Get<IEnumerable<TEntityType>>
                ("storeapi/v2/replication/" + _entityRoute + "/reportdate/" +
                 reportDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), 600).Result;
        }

        /// <summary>
        /// Uses the same optional lastId path rule as List, but targets range and returns typed
        /// entities instead of a list result.
        /// </summary>
        public ReplicationGetRangeResult<TEntityType> GetRange(int startAt, int take, int? lastId)
        {
            var route = $"storeapi/v2/replication/{_entityRoute}/range/{startAt}/{take}";
            if (lastId != null)
            {
                route += $"/{lastId}";
            }
            return _restInterface.Get<ReplicationGetRangeResult<TEntityType>>(route, 600).Result;
        }
    }

    #endregion
}
