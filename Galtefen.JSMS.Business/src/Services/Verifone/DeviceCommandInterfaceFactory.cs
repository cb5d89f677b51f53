/*
 * Builds command interfaces for talking to a Verifone device. Each request resolves an
 * IDeviceCommandInterface from the service locator and attaches a DeviceConfig to it. The overload
 * for a stored device first copies its id, address, MAC values and both ports into a new config.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.Verifone.DeviceInterface;
using Galtefen.Verifone.DeviceInterface.Support;

namespace Galtefen.JSMS.Business.Services.Verifone
{
    public class DeviceCommandInterfaceFactory : IDeviceCommandInterfaceFactory
    {
        public IDeviceCommandInterface GetDeviceManager(DeviceConfig config)
        {
            var communicator = ServiceLocator.Resolve<IDeviceCommandInterface>();
            communicator.DeviceConfig = config;
            return communicator;
        }

        public IDeviceCommandInterface GetDeviceManager(VerifonePointDevice device)
        {
            var config = new DeviceConfig
            {
                Id = device.id,
                Address = device.DeviceAddress,
                Mac = device.Mac,
                MacLabel = device.MacLabel,
                Port = device.DevicePort,
                SecondaryPort = device.DeviceSecondaryPort
            };
            return GetDeviceManager(config);
        }
    }
}
