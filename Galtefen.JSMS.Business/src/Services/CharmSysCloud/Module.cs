/*
 * Registers the cloud services with Ninject. The three client types resolve through providers that
 * build them from a fresh config provider. The four cloud-managed sync services bind to
 * themselves, so the kernel constructs them and injects their dependencies. No scope is set, so
 * each resolution gets a new instance.
 */
using Ninject.Activation;
using Ninject.Modules;
using Galtefen.CharmSysCloud.Client;
using Galtefen.CharmSysCloud.Client.ClientConfig;
using Galtefen.JSMS.Business.Services.CharmSysCloud.CloudManagedEntities;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud
{
    public class Module : NinjectModule
    {
        public override void Load()
        {
            Kernel.Bind<CharmSysCloudClient>().ToProvider<CharmSysClientProvider>();
            Kernel.Bind<CharmSysCloudInterface>().ToProvider<CharmSysCloudInterfaceProvider>();
            Kernel.Bind<CharmSysCloudRestClient>().ToProvider<CharmSysCloudRestClientProvider>();

            Kernel.Bind<CloudManagedGroupsSyncService>().To<CloudManagedGroupsSyncService>();
            Kernel.Bind<CloudManagedEmployeeTypesSyncService>().To<CloudManagedEmployeeTypesSyncService>();
            Kernel.Bind<CloudManagedEmployeeGendersSyncService>().To<CloudManagedEmployeeGendersSyncService>();
            Kernel.Bind<CloudManagedEmployeePositionsSyncService>().To<CloudManagedEmployeePositionsSyncService>();
        }
    }
}
