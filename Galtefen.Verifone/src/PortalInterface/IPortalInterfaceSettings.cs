/*
 * Portal connection settings. ClientId and DeviceSerialNumber are copied into every request the
 * commands build.
 */
namespace Galtefen.Verifone.PortalInterface
{
    public interface IPortalInterfaceSettings
    {
        string ClientId { get; set; }

        string DeviceKey { get; set; }

        string DeviceSerialNumber { get; set; }

        string PortalUrl { get; set; }
    }
}
