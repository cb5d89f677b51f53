/*
 * Registers the Ninject bindings that map each device and portal interface to its concrete class,
 * so the kernel can assemble command interfaces with their factories and network layers.
 */
using Ninject.Modules;
using Galtefen.Verifone.DeviceInterface.Network;
using Galtefen.Verifone.PortalInterface;
using Galtefen.Verifone.PortalInterface.Network;
using Galtefen.Verifone.PortalInterface.Responses;

namespace Galtefen.Verifone
{
    public class Module : NinjectModule
    {
        public override void Load()
        {
            Kernel.Bind<IDeviceNetworkInterface>().To<DeviceNetworkInterface>();
            Kernel.Bind<DeviceInterface.IDeviceCommandInterface>().To<DeviceInterface.DeviceCommandInterface>();
            Kernel.Bind<DeviceInterface.Responses.IPointResponseFactory>().To<DeviceInterface.Responses.PointResponseFactory>();

            // No scope is given, so Ninject's default transient scope applies and each resolved
            // portal command interface gets its own network interface and settings.
            Kernel.Bind<IPortalNetworkInterface>().To<PortalNetworkInterface>();
            Kernel.Bind<IPortalInterfaceSettings>().To<PortalInterfaceSettings>();
            Kernel.Bind<IPortalResponseFactory>().To<PortalResponseFactory>();
            Kernel.Bind<IPortalCommandInterface>().To<PortalCommandInterface>();
        }
    }
}
