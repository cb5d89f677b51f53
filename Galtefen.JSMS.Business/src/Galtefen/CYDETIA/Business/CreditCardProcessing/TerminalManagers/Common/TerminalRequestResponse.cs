/*
 * Result types for terminal operations: a base with Errored and ErrorReason, and a card-payment
 * result whose constructor creates PaymentData, so callers can set its fields straight away.
 */
using Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;


namespace Galtefen.CYDETIA.Business.CreditCardProcessing.TerminalManagers.Common
{
    public class TerminalCardPaymentRequestResponse : TerminalRequestResponse, ITerminalCardPaymentRequestResponse
    {
        public SwipedCardPaymentDataDTO PaymentData { get; set; }

        public TerminalCardPaymentRequestResponse()
        {
            PaymentData = new SwipedCardPaymentDataDTO();
        }
    }

    public class TerminalRequestResponse : ITerminalRequestResponse
    {
        public bool Errored { get; set; }
        public string ErrorReason { get; set; }
    }
}
