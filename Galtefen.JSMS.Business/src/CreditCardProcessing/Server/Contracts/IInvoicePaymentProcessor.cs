/*
 * Internal contract that processes the invoice payment named by an IPaymentProcessRequest.
 */
namespace Galtefen.JSMS.Business.CreditCardProcessing.Server.Contracts
{
    internal interface IInvoicePaymentProcessor
    {
        void ProcessInvoicePayment(IPaymentProcessRequest request);
    }
}
