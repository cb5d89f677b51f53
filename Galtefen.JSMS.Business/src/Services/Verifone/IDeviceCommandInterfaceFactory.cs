using Galtefen.JSMS.Business.Model;
using Galtefen.Verifone.DeviceInterface;
using Galtefen.Verifone.DeviceInterface.Support;

namespace Galtefen.JSMS.Business.Services.Verifone
{
    /// <summary>
    /// Factory for DeviceCommandInterface 
    /// </summary>
    public interface IDeviceCommandInterfaceFactory
    {
        /// <summary>
        /// Builds a command interface from a raw DeviceConfig instead of a stored device.
        /// </summary>
        IDeviceCommandInterface GetDeviceManager(DeviceConfig config);
        /// <summary>
        /// Create a VerifoneDeviceCommandInterface for the POST Device Manager compatible interface
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        IDeviceCommandInterface GetDeviceManager(VerifonePointDevice device);
    }
}
