using Galtefen.JSMS.Business.Model;
using Galtefen.Verifone.DeviceInterface;
using Galtefen.Verifone.DeviceInterface.Support;

namespace Galtefen.JSMS.Business.Services.Verifone
{
    /// <summary>
    /// Provides access to basic devices endpoints within the context of stores / terminals 
    /// </summary>
    public interface IDeviceInterfaceService
    {        
        /// <summary>
        /// Each call names its device by terminal id.
        /// </summary>
        TestMacConnectResults TestMacConnect(int terminalId);

        GrabSignatureResults GrabSignature(int terminalId, string displayText);

        DeviceInterfaceResults GetStatus(int terminalId);

        DeviceInterfaceResults Reboot(int terminalId);
        
    }

    
}
