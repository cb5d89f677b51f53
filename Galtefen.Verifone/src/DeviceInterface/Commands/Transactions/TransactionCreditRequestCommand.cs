/*
 * Builds the PAYMENT/CREDIT request. TRANS_AMOUNT is always sent, followed by any set payment
 * fields, the manual-entry flag when true, and CTROUTD when non-null.
 */
namespace Galtefen.Verifone.DeviceInterface.Commands.Transactions
{
    using System.Xml.Linq;

    public class TransactionCreditRequestCommand : PointCommand
    {
        public TransactionCreditRequestCommand()
        {
            FunctionType = "PAYMENT";
            Command = "CREDIT";
        }

        public decimal TransactionAmount { get; set; }

        public string PaymentType { get; set; }

        public string PaymentSubType { get; set; }

        public bool ManualEntry { get; set; }

        public string CTroutD { get; set; }

        public override XDocument AsXDocument()
        {
            var xml = base.AsXDocument();
            // The amount always goes out with two invariant decimals, so 5 becomes 5.00, and a
            // credit built without setting it sends 0.00.
            xml.Root?.Add(new XElement("TRANS_AMOUNT", TransactionAmount.ToString("F2", System.Globalization.CultureInfo.InvariantCulture)));
            if (PaymentType != null)
            {
                xml.Root?.Add(new XElement("PAYMENT_TYPE", PaymentType));
            }
            if (PaymentSubType != null)
            {
                xml.Root?.Add(new XElement("PAYMENT_SUBTYPE"));
            }
            if (ManualEntry)
            {
                xml.Root?.Add(new XElement("MANUAL_ENTRY", "TRUE"));
            }
            // CTROUTD is written last and only when a value was given.
            if (CTroutD != null)
            {
                xml.Root?.Add(new XElement("CTROUTD", CTroutD));
            }
            return xml;
        }
    }
}
