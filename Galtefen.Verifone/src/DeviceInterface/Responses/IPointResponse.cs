/*
 * Read-only view of a device reply: its status and result fields, the raw source, and a Success
 * check.
 */
namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public interface IPointResponse
    {
        string TerminationStatus { get; }
        string ResultCode { get; }
        string Result { get; }
        string ResponseText { get; }
        string Counter { get; }
        string SourceData { get; }

        bool Success();
    }
}
