/*
 * Declares async operations for devices reached directly by IP address and port: registering with
 * an entry code, removing all POS registrations, and a connectivity test that also takes a
 * secondary port.
 */
using System.Threading.Tasks;
namespace Galtefen.JSMS.Business.Services.Verifone.UnmanagedDevices
{
    public interface IUnmanagedDeviceInterfaceService
    {
        Task<RegisterDeviceResults> RegisterDevice(string ipAddress, int port, string entryCode);

        Task<UnmanagedDeviceCommandResults> UnRegisterAllPosFromDevice(string ipAddress, int port);

        Task<UnmanagedDeviceCommandResults> DeivceConnectivityTest(string ipAddress, int port, int secondaryPort);        
    }
}
