using System;

namespace Galtefen.Verifone.DeviceInterface.Support
{
    /// <summary>
    ///     Object that provides configuration for the device
    /// </summary>
    public interface IDeviceConfig
    {
        /// <summary>
        /// Nullable, so a device may have no Id.
        /// </summary>
        int? Id { get; }
        string Address { get; }
        int Port { get; }
        int SecondaryPort { get; }
        string MacLabel { get; }
        string Mac { get; }
        bool UsingEncryption { get; }
    }
}
