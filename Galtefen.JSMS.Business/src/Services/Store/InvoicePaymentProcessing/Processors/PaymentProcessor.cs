/*
 * Base type for processors that each handle one InvoicePaymentProcessRequestDto in a single call.
 */
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;

namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.Processors
{
    public abstract class PaymentProcessor
    {
        public abstract void ProcessPaymentRequest(InvoicePaymentProcessRequestDto request);
    }
}
