/*
 * Builds the PAYMENT/AUTH request. It follows the capture command's pattern: TRANS_AMOUNT always,
 * then each optional field only when non-null or true. It has no tip, tender or CTROUTD fields.
 */
namespace Galtefen.Verifone.DeviceInterface.Commands.Transactions
{
    using System.Xml.Linq;


    public class TransactionAuthRequestCommand : PointCommand
    {
        public TransactionAuthRequestCommand()
        {
            FunctionType = "PAYMENT";
            Command = "AUTH";
        }

        public decimal TransactionAmount { get; set; }

        public string PaymentType { get; set; }

        public string PaymentSubType { get; set; }

        public string AuthCode { get; set; }

        public bool ManualEntry { get; set; }

        public string CustomerStreet { get; set; }

        public string CustomerZip { get; set; }

        public string RefTroutD { get; set; }

        public bool ForceFlag { get; set; }

        public override XDocument AsXDocument()
        {
            var xml = base.AsXDocument();
            // TRANS_AMOUNT is always present, formatted to two invariant decimals, e.g. 12.5
            // becomes 12.50 and an unset amount becomes 0.00.
            xml.Root?.Add(new XElement("TRANS_AMOUNT", TransactionAmount.ToString("F2", System.Globalization.CultureInfo.InvariantCulture)));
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
                // Carries the AuthCode value, as in the capture command.
                xml.Root?.Add(new XElement("AUTH_CODE", AuthCode));
            }
            // The boolean flags only ever add TRUE. False leaves the element out rather than
            // sending a negative value.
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
            // REF_TROUTD follows the customer address fields and comes before FORCE_FLAG in the
            // output.
            if (RefTroutD != null)
            {
                xml.Root?.Add(new XElement("REF_TROUTD", RefTroutD));
            }
            if (ForceFlag)
            {
                xml.Root?.Add(new XElement("FORCE_FLAG", "TRUE"));
            }
            return xml;
        }
    }
}
