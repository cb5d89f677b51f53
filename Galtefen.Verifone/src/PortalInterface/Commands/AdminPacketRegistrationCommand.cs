/*
 * Portal command preset to the SETUP_REQUEST_V2 command under the ADMIN function type.
 */
namespace Galtefen.Verifone.PortalInterface.Commands
{
    public class AdminPacketRegistrationCommand : PortalCommand
    {
        public AdminPacketRegistrationCommand()
        {
            Command = "SETUP_REQUEST_V2";
            FunctionType = "ADMIN";
        }
    }
}
