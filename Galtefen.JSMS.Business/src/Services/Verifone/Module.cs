/*
 * Registers the Verifone services with Ninject. Only the device coordinator is bound in singleton
 * scope, so its record of held terminals is shared by every consumer. The other bindings use
 * Ninject's default transient scope and are created on each resolution.
 */
using Ninject.Modules;
using Galtefen.JSMS.Business.Services.Verifone.Coordinator;
using Galtefen.JSMS.Business.Services.Verifone.InterfaceHelpers;
using Galtefen.JSMS.Business.Services.Verifone.UnmanagedDevices;
using Galtefen.Verifone.DeviceInterface.Support;

namespace Galtefen.JSMS.Business.Services.Verifone
{
    public class Module : NinjectModule
    {
        public override void Load()
        {
            Kernel.Bind<IDeviceCounterProvider>().To<CounterProvider>();
            Kernel.Bind<IDeviceNetworkEventLogger>().To<NetworkEventLogger>();

            Kernel.Bind<IDeviceCommandInterfaceFactory>().To<DeviceCommandInterfaceFactory>();
            Kernel.Bind<IDeviceInterfaceService>().To<DeviceInterfaceService>();
            Kernel.Bind<IDeviceCoordinatorService>().To<DeviceCoordinatorService>().InSingletonScope();
            Kernel.Bind<IUnmanagedDeviceInterfaceService>().To<UnmanagedDeviceInterfaceService>();
        }
    }
}
