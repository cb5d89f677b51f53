/*
 * Builds the transaction search portal request. Its layout matches the daily summary command, but
 * Parm carries only the username, password and IP address, each written even when null. Settings
 * must be assigned before AsXDocument is called.
 */
using System.Xml.Linq;

namespace Galtefen.Verifone.PortalInterface.Commands
{
    public class TransactionSearchReportCommand :PortalCommand
    {
        public string Username { get; set; }

        public string Password { get; set; }

        public string Ipaddress { get; set; }

        public override XDocument AsXDocument()
        {
            var xmlDoc = base.AsXDocument();
            // ClientId and DeviceSerialNumber come from Settings, so a missing Settings object
            // throws here.
            var rootElement = new XElement("DataTransaction",
                new XElement("ClientId", Settings.ClientId),
                new XElement("DeviceSerialNumber", Settings.DeviceSerialNumber));

            var transactionElement = new XElement("Transaction");
            rootElement.Add(transactionElement);

            var parmElement = new XElement("Parm",
                new XElement("Username", Username),
                new XElement("Password", Password),
                new XElement("Ipaddress", Ipaddress));

            transactionElement.Add(parmElement);

            xmlDoc.Root?.Add(rootElement);

            return xmlDoc;
        }
    }
}
