/*
 * Builds the PAYMENT/CAPTURE request. TRANS_AMOUNT is always written. Every other field is
 * appended only when it is non-null or, for the two boolean flags, true. Amounts use invariant
 * two-decimal formatting, so the text does not change with the machine's culture.
 */
using System.Xml.Linq;

namespace Galtefen.Verifone.DeviceInterface.Commands
{
    public class TransactionCaptureRequestCommand : PointCommand
    {
        public TransactionCaptureRequestCommand()
        {
            FunctionType = "PAYMENT";
            Command = "CAPTURE";
        }

        /// <summary>
        /// A non-nullable amount always reaches the request, so a command left at its default sends
        /// TRANS_AMOUNT 0.00.
        /// </summary>
        public decimal TransactionAmount { get; set; }

        public decimal? TipAmount { get; set; }

        public string PaymentType { get; set; }

        public string PaymentSubType { get; set; }

        public string AuthCode { get; set; }

        public bool ManualEntry { get; set; }

        public string CustomerStreet { get; set; }

        public string CustomerZip { get; set; }

        public string RefTroutD { get; set; }

        public string CTroutD { get; set; }

        public bool ForceFlag { get; set; }

        public string PaymentTypes { get; set; }

        public string PosTender1 { get; set; }

        public string Tender1Action { get; set; }

        public override XDocument AsXDocument()
        {
            var xml = base.AsXDocument();
            // F2 with the invariant culture gives exactly two decimals and a period separator,
            // e.g. 12.5 becomes 12.50 and 7 becomes 7.00.
            xml.Root?.Add(new XElement("TRANS_AMOUNT", TransactionAmount.ToString("F2", System.Globalization.CultureInfo.InvariantCulture)));
            // The tip is left out only when null. A zero tip still sends TIP_AMOUNT 0.00.
            if (TipAmount.HasValue)
            {
                xml.Root?.Add(new XElement("TIP_AMOUNT", TipAmount.Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture)));
            }
            if (PaymentType != null)
            {
                xml.Root?.Add(new XElement("PAYMENT_TYPE", PaymentType));
            }
            if (PaymentSubType != null)
            {
                xml.Root?.Add(new XElement("PAYMENT_SUBTYPE"));
            }
            if (AuthCode != null)
            {
                xml.Root?.Add(new XElement("AUTH_CODE", AuthCode));
            }
            // ManualEntry and ForceFlag write TRUE when set and add nothing when false.
            if (ManualEntry)
            {
                xml.Root?.Add(new XElement("MANUAL_ENTRY", "TRUE"));
            }
            if (CustomerStreet != null)
            {
                xml.Root?.Add(new XElement("CUSTOMER_STREET", CustomerStreet));
            }
            if (CustomerZip != null)
            {
                xml.Root?.Add(new XElement("CUSTOMER_ZIP", CustomerZip));
            }
            // Children keep the order they are added in, so PAYMENT_TYPES, POS_TENDER1 and
            // TENDER1_ACTION precede REF_TROUTD and CTROUTD, which is not the order the properties
            // are declared in.
            if (PaymentTypes != null)
            {
                xml.Root?.Add(new XElement("PAYMENT_TYPES", PaymentTypes));
            }
            if (PosTender1 != null)
            {
                xml.Root?.Add(new XElement("POS_TENDER1", PosTender1));
            }
            if (Tender1Action != null)
            {
                xml.Root?.Add(new XElement("TENDER1_ACTION", Tender1Action));
            }
            if (RefTroutD != null)
            {
                xml.Root?.Add(new XElement("REF_TROUTD", RefTroutD));
            }
            if (CTroutD != null)
            {
                xml.Root?.Add(new XElement("CTROUTD", CTroutD));
            }
            if (ForceFlag)
            {
                xml.Root?.Add(new XElement("FORCE_FLAG", "TRUE"));
            }
            return xml;
        }
    }
}
