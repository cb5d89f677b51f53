/*
 * Holds one device's connection settings: its address, its main and secondary ports, MAC details,
 * and an encryption flag.
 */
namespace Galtefen.Verifone.DeviceInterface.Support
{
    public class DeviceConfig : IDeviceConfig
    {
        public int? Id { get; set; }
        public string Address { get; set; }
        public int Port { get; set; }
        public int SecondaryPort { get; set; }
        public string MacLabel { get; set; }
        public string Mac { get; set; }
        public bool UsingEncryption { get; set; }
    }
}
