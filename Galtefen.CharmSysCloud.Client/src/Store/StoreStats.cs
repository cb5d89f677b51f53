/*
 * Sends a snapshot of server state to the v2 stats endpoint through the shared REST interface,
 * without reading any response.
 */
using Galtefen.Charm.Objects.DTO.Stats;
using System;
using System.Threading.Tasks;

namespace Galtefen.CharmSysCloud.Client.Store
{
    public class StoreStats : CharmSysCloudClientBase
    {
        public StoreStats(CharmSysCloudRestInterface client) : base(client) { }


        public async Task PostServerState(ServerStateDto dto)
        {
            await _restInterface.Post("storeapi/v2/stats/serverState", dto);
        }

    }

}
