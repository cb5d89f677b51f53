/*
 * Groups the inter-store transfer calls, all under the v2 interStoreTransfers route, through the
 * shared rest interface. A transfer is created, marked sent and marked received by three POSTs.
 * Reads fetch a single transfer, a receiving store's transfers, the store list, this store's
 * record and the IDs of incoming transfers. Reads use the default ten-minute timeout and no
 * caching.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Galtefen.CharmSysCloud.Dto.StoreApi.InterStoreTransfers;

namespace Galtefen.CharmSysCloud.Client.Store
{
    public class InterStoreTransfers : CharmSysCloudClientBase
    {
        public InterStoreTransfers(CharmSysCloudRestInterface client) : base(client) { }

        public async Task<InterStoreTransferDto> Create(InterStoreTransferCreateDto dto)
        {
            return await _restInterface.PostAndReceive<InterStoreTransferDto>("storeapi/v2/interStoreTransfers/create", dto);
        }

        public async Task<InterStoreTransferDto> Get(int id)
        {
            // The numeric id is placed straight into the route path.
            return await _restInterface.Get<InterStoreTransferDto>($@"storeapi/v2/interStoreTransfers/{id}");
        }

        /// <summary>
        /// Sent and Received both take an InterStoreTransferSentDto and differ only in the route
        /// they post to.
        /// </summary>
        public async Task<InterStoreTransferDto> Sent(InterStoreTransferSentDto dto)
        {
            return await _restInterface.PostAndReceive<InterStoreTransferDto>("storeapi/v2/interStoreTransfers/sent", dto);
        }

        /// <summary>
        /// Returns the rest interface's task directly without awaiting, so any exception surfaces
        /// when the caller awaits it.
        /// </summary>
        public Task<List<InterStoreTransferDto>> GetReceivingStoreId(int id)
        {
            return _restInterface.Get<List<InterStoreTransferDto>>($@"storeapi/v2/interStoreTransfers/{id}/GetTransfersByReceivingStoreId");
        }

        public async Task<InterStoreTransferDto> Received(InterStoreTransferSentDto dto)
        {
            return await _restInterface.PostAndReceive<InterStoreTransferDto>("storeapi/v2/interStoreTransfers/received", dto);
        }

        public async Task<IEnumerable<InterStoreTransferStoreDto>> Stores()
        {
            return await _restInterface.Get<IEnumerable<InterStoreTransferStoreDto>>("storeapi/v2/interStoreTransfers/stores");
        }


        public async Task<InterStoreTransferStoreDto> ThisStore()
        {
            return await _restInterface.Get<InterStoreTransferStoreDto>("storeapi/v2/interStoreTransfers/thisStore");
        }

        /// <summary>
        /// Returns only transfer IDs; a caller can fetch each full transfer with Get.
        /// </summary>
        public async Task<int[]> GetIncomingTransfers()
        {
            return await _restInterface.Get<int[]>("storeapi/v2/interStoreTransfers/incoming");
        }
    }
}
