/*
 * Sends setup commands to terminals addressed directly by IP address and port, without going
 * through the terminal lock coordinator. The commands register a POS with an entry code,
 * unregister all POS registrations and test connectivity. Each method builds a DeviceConfig with
 * no device id, gets a command interface from the factory, awaits one command and copies its
 * outcome into a result object.
 */
using System.Threading.Tasks;
using Galtefen.Verifone.DeviceInterface.Commands;
using Galtefen.Verifone.DeviceInterface.Support;

namespace Galtefen.JSMS.Business.Services.Verifone.UnmanagedDevices 
{
    public class RegisterDeviceResults : UnmanagedDeviceCommandResults
    {
        public string DeviceMacLabel { get; set; }
        /// <summary>
        /// Holds the unencrypted MAC key read from the registration response.
        /// </summary>
        public string DeviceMacKey { get; set; }
    }

    public class UnmanagedDeviceCommandResults
    {
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// A service class that interfaces with the Verifone device interface.
    /// 
    /// This class handles commands sent to devices addressed directly by IP address and port,
    /// such as registering, unregistering and testing connectivity.
    /// </summary>
    public class UnmanagedDeviceInterfaceService : IUnmanagedDeviceInterfaceService
    {
        private readonly IDeviceCommandInterfaceFactory _commandInterfaceFactory;

        public UnmanagedDeviceInterfaceService(IDeviceCommandInterfaceFactory commandInterfaceFactory)
        {
            _commandInterfaceFactory = commandInterfaceFactory;
        }

        public async Task<RegisterDeviceResults> RegisterDevice(string ipAddress, int port, string entryCode)
        {
            var deviceConfig = new DeviceConfig { Address = ipAddress, Port = port };
            var commandInterface = _commandInterfaceFactory.GetDeviceManager(deviceConfig);

            var cmd = new SecurityRegisterCommand() { EntryCode = entryCode };
            var registerResult = await commandInterface.SecurityRegister(cmd);

            // The response text goes into ErrorMessage on success as well as on failure, so a
            // successful result may still carry a message.
            var results = new RegisterDeviceResults()
            {
                Success = registerResult.Success(),
                DeviceMacLabel = registerResult.MACLabel,
                DeviceMacKey = registerResult.MACKeyUnencrypted,
                ErrorMessage = registerResult.ResponseText,
            };
            return results;
        }

        public async Task<UnmanagedDeviceCommandResults> UnRegisterAllPosFromDevice(string ipAddress, int port)
        {
            var deviceConfig = new DeviceConfig { Address = ipAddress, Port = port };
            var commandInterface = _commandInterfaceFactory.GetDeviceManager(deviceConfig);

            var response = await commandInterface.SecurityUnregisterAll();

            var results = new UnmanagedDeviceCommandResults
            {
                Success = response.Success(),
                ErrorMessage = response.ResponseText
            };
            return results;
        }

        public async Task<UnmanagedDeviceCommandResults> DeivceConnectivityTest(string ipAddress, int port, int secondaryPort)
        {
            // The connectivity test is the only command here that also needs the secondary port.
            var deviceConfig = new DeviceConfig { Address = ipAddress, Port = port, SecondaryPort = secondaryPort };
            var commandInterface = _commandInterfaceFactory.GetDeviceManager(deviceConfig);

            var errorText = await commandInterface.TestConnectivity();

            var results = new UnmanagedDeviceCommandResults
            {
                Success = errorText == null, 
                ErrorMessage = errorText
            };
            return results;
        }
    }
}
