/*
 * Adds nothing to PointResponse; COUNTER and the status fields come from the base class.
 */
namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public class AdminGetCounterResponse : PointResponse
    {
    }
}
