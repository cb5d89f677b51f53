/*
 * Exposes a reply's DEVICENAME and MAC_LABELS elements as raw strings, or null when either is
 * absent.
 */
namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public class DeviceGetNameResponse : PointResponse
    {
        public string DeviceName => ElementValue("/RESPONSE/DEVICENAME");
        public string MacLabels => ElementValue("/RESPONSE/MAC_LABELS");
    }
}
