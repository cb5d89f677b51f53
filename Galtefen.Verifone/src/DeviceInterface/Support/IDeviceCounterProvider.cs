using Galtefen.Verifone.DeviceInterface.Support;

namespace Galtefen.Verifone.DeviceInterface.Support
{
    /// <summary>
    /// Interface required for optional centralized Counter service between DeviceCommandInterface instances
    /// </summary>
    public interface IDeviceCounterProvider
    {
        /// <summary>
        /// Intended to be shared so that separate command interfaces do not reuse a counter value
        /// for the same device.
        /// </summary>
        int GetNextCounterValue(IDeviceConfig deviceConfig);
    }
}
