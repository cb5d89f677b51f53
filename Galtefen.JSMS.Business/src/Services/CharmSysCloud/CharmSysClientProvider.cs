/*
 * Ninject providers that build each cloud client type on demand. Every activation creates a fresh
 * CharmConfigProvider and passes it to the new client's constructor, so no config provider is
 * shared between instances.
 */
using Ninject.Activation;
using Galtefen.CharmSysCloud.Client;
using Galtefen.CharmSysCloud.Client.ClientConfig;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud
{
/// <summary>
/// Ninject calls CreateInstance each time the binding resolves; the module sets no scope, so each
/// injection receives a newly built client.
/// </summary>
public class CharmSysClientProvider : Provider<CharmSysCloudClient>
    {
        protected override CharmSysCloudClient CreateInstance(IContext context)
        {
            var configProvider = new CharmConfigProvider();
            return new CharmSysCloudClient(configProvider);
        }
    }

    public class CharmSysCloudInterfaceProvider : Provider<CharmSysCloudInterface>
    {
        protected override CharmSysCloudInterface CreateInstance(IContext context)
        {

            var configProvider = new CharmConfigProvider();
            return new CharmSysCloudInterface(configProvider);
        }
    }

    public class CharmSysCloudRestClientProvider : Provider<CharmSysCloudRestClient>
    {
        protected override CharmSysCloudRestClient CreateInstance(IContext context)
        {
            var configProvider = new CharmConfigProvider();
            return new CharmSysCloudRestClient(configProvider);
        }
    }

}
