/*
 * Defines the request handed to a card processor and a plain response type that holds the
 * processor's reply. The constructor pre-creates the response and both card-data holders, so
 * callers can fill their fields without null checks. The response is typed as
 * ICardProcessResponse, so a processor can put its own result type there, such as
 * PaywareTransactionResult.
 */
using System;
using Galtefen.JSMS.Business.Interfaces.Common;

namespace Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Common
{
    public class CardProcessorRequest : ProcessRequest
    {
        public CardProcessorRequest()
        {
            // This default is an empty CardProcessResponse; a processor may replace it with
            // another ICardProcessResponse implementation.
            Response = new CardProcessResponse();
            SwipedPaymentData = new Interfaces.DTO.v11.SwipedCardPaymentDataDTO();
            ManualCardData = new CreditCardProcessing.Common.ManualCardDataDTO();
        }

        public CreditCardProcessRequestType Type { get; set; }
        public TerminalManagers.Contracts.IOrder Order { get; set; }
        /// <summary>
        /// Amount has no sign or range check here.
        /// </summary>
        public decimal Amount { get; set; }
        public Interfaces.DTO.v11.SwipedCardPaymentDataDTO SwipedPaymentData { get; set; }
        public CreditCardProcessing.Common.ManualCardDataDTO ManualCardData { get; set; }
        public ICardProcessResponse Response { get; set; }
    }

    /// <summary>
    /// This is a plain data holder with no logic; every property stays null until a processor sets
    /// it.
    /// </summary>
    public class CardProcessResponse : ICardProcessResponse
    {
        public CardProcessResponse()
        {

        }
        public string AuthorizationCode { get; set; }
        public string ReferenceNumber { get; set; }
        public string TransactionRoutingId { get; set; }
        public string AvsCheckCode { get; set; }
        public string CvvCheckCode { get; set; }
        public string TraceCode { get; set; }
        public string NetworkId { get; set; }
        public CreditCardType? CreditCardType { get; set; }
        public string ResponseRawData { get; set; }
    }
}
