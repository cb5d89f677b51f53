/*
 * Builds the PAYMENT/VOID request. Unlike the other payment commands it sends no amount, only
 * whichever of the payment type fields and CTROUTD are non-null.
 */
namespace Galtefen.Verifone.DeviceInterface.Commands.Transactions
{
    using System.Xml.Linq;

    public class TransactionVoidRequestCommand : PointCommand
    {
        public TransactionVoidRequestCommand()
        {
            FunctionType = "PAYMENT";
            Command = "VOID";
        }

        public string PaymentType { get; set; }

        public string PaymentSubType { get; set; }

        public string CTroutD { get; set; }

        public override XDocument AsXDocument()
        {
            // With every property null, the request holds only the base COMMAND, FUNCTION_TYPE and
            // any set counter or MAC elements.
            var xml = base.AsXDocument();
           
            if (PaymentType != null)
            {
                xml.Root?.Add(new XElement("PAYMENT_TYPE", PaymentType));
            }
            if (PaymentSubType != null)
            {
                xml.Root?.Add(new XElement("PAYMENT_SUBTYPE"));
            }
            if (CTroutD != null)
            {
                xml.Root?.Add(new XElement("CTROUTD", CTroutD));
            }
            return xml;
        }
    }
}
