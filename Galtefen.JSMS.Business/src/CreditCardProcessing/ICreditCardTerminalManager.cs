/*
 * Terminal manager contract with an idle tick that returns a flag, payment processing, and a
 * settable last error message.
 */
namespace Galtefen.JSMS.Business.CreditCardProcessing
{
    public interface ICreditCardTerminalManager
    {
        bool doIdleTick();

        void processPayment(TerminalPaymentProcessRequest paymentRequest);

        string lastError { get; set; }
    }
}
