using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;
using Galtefen.Verifone.DeviceInterface.Commands;
using Galtefen.Verifone.DeviceInterface.Responses;

namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.Processors.VerifonePoint
{
    /// <summary>
    /// Converts between the payment request and terminal commands, and from the capture response
    /// onto the payment.
    /// </summary>
    public interface ITerminalRequestMapper
    {
        /// <summary>
        /// From the InvoicePaymentProcessRequestDto that has come from our frontend (and or CharmCloud Service)
        /// before it lands at our TerminalPaymentInvoiceProcessor (which is a Terminal payment processor)
        /// Create a TransactionCaptureRequestCommand
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        TransactionCaptureRequestCommand CaptureRequestCommandFromRequest(InvoicePaymentProcessRequestDto dto);

        /// <summary>
        /// Save some information to a payment record that probably will eventually need to be looked through 
        /// for receipt data.
        /// </summary>
        /// <param name="response"></param>
        /// <param name="payment"></param>
        void TransactionCaptureResponseToPayment(ITransactionResponse response, InvoicePayment payment);
    }
}
