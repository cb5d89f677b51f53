using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Verifone.Coordinator;

namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.Processors
{
    /// <summary>
    /// Captures a customer signature for a payment, either by terminal id or through a lock the
    /// caller already holds.
    /// </summary>
    public interface IPaymentSignatureProcessor
    {
        /// <summary>
        /// Get the signature for the the provided payment and saves it to the database
        /// </summary>
        /// <param name="payment">Required: the payment we are seeking to get the signature for and save signature to</param>
        /// <param name="terminalId">Optional: id of terminal to use</param>
        /// <returns>True if we have a signature.</returns>
        bool CaptureSignatureForPayment(InvoicePayment payment, int terminalId);

        /// <summary>
        /// The caller keeps ownership of the lock, so it can reuse a lock taken for the payment
        /// itself.
        /// </summary>
        bool CaptureSignatureForPayment(InvoicePayment payment, ILockedPointDevice lockedPointDeviceLock);
    }
}
