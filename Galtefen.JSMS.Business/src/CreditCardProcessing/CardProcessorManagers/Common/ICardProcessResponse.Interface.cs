/*
 * Fields a card processor returns for one request: authorization and reference codes, routing and
 * trace identifiers, address and card-code check results, a nullable card type and the raw
 * response text.
 */
using Galtefen.JSMS.Business.Interfaces.Common;

namespace Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Common
{
    public interface ICardProcessResponse
    {
        string AuthorizationCode { get; set; }
        string ReferenceNumber { get; set; }
        string TransactionRoutingId { get; set; }
        string AvsCheckCode { get; set; }
        string CvvCheckCode { get; set; }
        string TraceCode { get; set; }
        string NetworkId { get; set; }
        CreditCardType? CreditCardType { get; set; }
        string ResponseRawData { get; set; }
    }
}
