/*
 * Gives access to store pulling of products and price lists; unlike the client's groups, each
 * property read builds a new object.
 */
namespace Galtefen.CharmSysCloud.Client.Store
{
    public class StorePulling : CharmSysCloudClientBase
    {
        public StorePulling(CharmSysCloudRestInterface client) : base(client)
        {
        }

        public StorePullingProduct Product => new StorePullingProduct(_restInterface);

        public StorePullingPriceList PriceList => new StorePullingPriceList(_restInterface);
    }
}
