/*
 * Exposes the reply's VERSION_INFO element as unparsed text, or null when it is missing.
 */
namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public class DeviceRetreiveVersionResponse : PointResponse
    {
        public string VersionInfo => ElementValue("/RESPONSE/VERSION_INFO");
    }
}
