/*
 * Captures a signature on a payment terminal and stores it on an invoice payment. One overload
 * gets the terminal lock from the device coordinator and releases it by disposing it afterwards.
 * The other uses a lock the caller already holds: it sends a signature-capture command with
 * display text from system settings and marks the payment. Both return false whenever no signature
 * was stored.
 */
using Galtefen.Framework.Business.Services.Settings;
using Galtefen.JSMS.Business.Model;
using Galtefen.Verifone.DeviceInterface.Commands;
using Galtefen.JSMS.Business.Services.Verifone.Coordinator;

// ReSharper disable once CheckNamespace
namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.Processors
{
    public class PaymentSignatureProcessor : IPaymentSignatureProcessor
    {

        private readonly IDeviceCoordinatorService _deviceCoordinator;
        private readonly ISettingsCoordinator _settingsCoordinator;
        public PaymentSignatureProcessor(IDeviceCoordinatorService deviceCoordinator, ISettingsCoordinator settingsCoordinator)
        {
            _deviceCoordinator = deviceCoordinator;
            _settingsCoordinator = settingsCoordinator;
        }

        public bool CaptureSignatureForPayment(InvoicePayment payment, int terminalId)
        {
            // Null comes back when the terminal is already held or unknown; using accepts null,
            // and disposing the lock at the end frees the terminal for other callers.
            using (var ourLock = _deviceCoordinator.GetTerminalLock(terminalId)) 
            {
                if (ourLock == null)
                { // Didn't Lock terminal
                    return false;
                }
                return CaptureSignatureForPayment(payment, ourLock);
            }
        }

        public bool CaptureSignatureForPayment(InvoicePayment payment, ILockedPointDevice lockedPointDeviceLock)
        {
            // A payment that already has a signature is left untouched, so false here means
            // nothing was done, not that the device failed.
            if (payment.sigCaptured)
            {
                return false;
            }

            var displayText = _settingsCoordinator.system["system.verifonepoint.capturesignaturetextfornoncreditpayments"];
            var command = new SignatureCaptureCommand { DisplayText = displayText };
            var response = lockedPointDeviceLock.CommandInterface.SignatureCapture(command).Result;

            if (!response.Success())
            {
                return false;
            }

            payment.sigCaptured = true;
            payment.SetSignature(response.SignatureImage);
            return true;
        }
    }
}
