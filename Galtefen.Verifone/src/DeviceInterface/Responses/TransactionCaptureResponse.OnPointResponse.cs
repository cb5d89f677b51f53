/*
 * Declares an empty capture response that inherits everything from PointResponse, together with
 * the ITransactionResponse contract. That contract extends IPointResponse with payment result
 * fields, all strings except ApprovedAmount.
 */
namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public class TransactionCaptureResponse : PointResponse
    {
    }

    public interface ITransactionResponse : IPointResponse
    {
        string TransSeqNumber { get; }
        string IntrnSeqNumber { get; }
        string TroutD { get; }
        string CTroutD { get; }
        string LpToken { get; }
        string PaymentType { get; }
        string PaymentMedia { get; }
        string AcctNum { get; }
        string AuthCode { get; }
        string CardEntryMode { get; }
        string CardExpMonth { get; }
        string CardExpYear { get; }
        string AvsCode { get; }
        string Cvv2Code { get; }
        string SignatureData { get; }
        string SiguatureMimeType { get; }
        string CardHolder { get; }
        /// <summary>
        /// The only numeric member, so an implementation has to convert the reply text into a
        /// decimal.
        /// </summary>
        decimal ApprovedAmount { get; }
    }
}
