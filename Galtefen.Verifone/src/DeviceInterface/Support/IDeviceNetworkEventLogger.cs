/*
 * Contract for a sink that receives each DeviceNetworkMessageEvent raised during device network
 * traffic.
 */
using Galtefen.Verifone.DeviceInterface.Network;

namespace Galtefen.Verifone.DeviceInterface.Support
{
    public interface IDeviceNetworkEventLogger
    {
        void LogNetworkEvent(DeviceNetworkMessageEvent messageEvent);
    }
}
