/*
 * Declares a capture/auth selector and the portal auth request. The request builds a Parm element
 * step by step and wraps it as Transaction inside DataTransaction under the base root. Settings
 * must be set before AsXDocument runs.
 */
using System.Xml.Linq;

namespace Galtefen.Verifone.PortalInterface.Commands.Transactions
{
    /// <summary>
    /// Capture maps to 0 and Auth to 1.
    /// </summary>
    public enum CaptureRequest
    {
        Capture = 0,
        Auth = 1
    }

    public class PortalTransactionAuthRequestCommand : PortalCommand
    {
        public decimal TransactionAmount { get; set; }

        public string PaymentType { get; set; }

        public string PaymentSubType { get; set; }

        public string AuthCode { get; set; }

        public bool ManualEntry { get; set; }

        public string AvsStreet { get; set; }

        public string AvsZip { get; set; }

        public string RefTroutD { get; set; }

        public bool ForceFlag { get; set; }

        public override XDocument AsXDocument()
        {
            var xmlDoc = base.AsXDocument();
            var rootElement = new XElement("DataTransaction",
                new XElement("ClientId", Settings.ClientId),
                new XElement("DeviceSerialNumber", Settings.DeviceSerialNumber));

            var transactionElement = new XElement("Transaction");
            rootElement.Add(transactionElement);

            // Parm starts empty and is filled conditionally, unlike the report commands, which
            // write every child.
            var parmElement = new XElement("Parm");

            // Always written with two decimals, e.g. 12.5 becomes 12.50. This call passes no
            // culture, so the thread's current culture chooses the decimal separator.
            parmElement.Add(new XElement("TransactionAmount", TransactionAmount.ToString("F2")));

            if (PaymentType != null)
            {
                parmElement.Add(new XElement("PaymentType", PaymentType));
            }
            if (PaymentSubType != null)
            {
                parmElement.Add(new XElement("PaymentSubType"));
            }
            if (AuthCode != null)
            {
                parmElement.Add(new XElement("AuthCode"));
            }
            // ManualEntry adds TRUE only when set. False adds nothing.
            if (ManualEntry)
            {
                parmElement.Add(new XElement("ManualEntry", "TRUE"));
            }
            // Parm is attached only after all its children are added, and the DataTransaction tree
            // joins the root last.
            transactionElement.Add(parmElement);
            xmlDoc.Root?.Add(rootElement);

            return xmlDoc;
        }
    }
}
