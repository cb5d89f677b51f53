/*
 * Declares a terminal service that takes the device coordinator at construction and exposes a
 * signature-capture method typed to return a System.Drawing Image for a terminal id and display
 * text.
 */
using Galtefen.JSMS.Business.Services.Verifone.Coordinator;
using System.Drawing;

// ReSharper disable once CheckNamespace
namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.Terminals
{
    public class TerminalService
    {

        private IDeviceCoordinatorService _tsm;
        public TerminalService(IDeviceCoordinatorService tsm)
        {
        }
        public Image CaptureSignature(int terminalId, string displayText)
        {

            return null;
        }

    }
}
