/*
 * Holds two REST clients, Core and Legacy, built from the same config provider; each reads the
 * config itself and keeps its own cookie container.
 */
using Galtefen.CharmSysCloud.Client.ClientConfig;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud
{
    public class CharmSysCloudInterface
    {
        public CharmSysCloudRestClient Core { get; set; }
        public CharmSysCloudRestClient Legacy { get; set; }

        public CharmSysCloudInterface(ICharmConfigProvider provider)
        {
            Core = new CharmSysCloudRestClient(provider);
            Legacy = new CharmSysCloudRestClient(provider);
        }

    }
}
