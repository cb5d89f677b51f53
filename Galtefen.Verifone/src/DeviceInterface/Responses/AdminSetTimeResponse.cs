/*
 * Exposes the TIME element of a SETTIME reply as raw text, or null when it is absent.
 */
namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public class AdminSetTimeResponse : PointResponse
    {
        public string Time => ElementValue("/RESPONSE/TIME");
    }
}
