/*
 * Terminal card payment response: the error flag and reason from ITerminalRequestResponse, plus
 * the swiped payment data.
 */
using Galtefen.JSMS.Business.Interfaces.DTO.v11;

namespace Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts
{
    public interface ITerminalCardPaymentRequestResponse : ITerminalRequestResponse
    {
        SwipedCardPaymentDataDTO PaymentData { get; set; }

    }
}
