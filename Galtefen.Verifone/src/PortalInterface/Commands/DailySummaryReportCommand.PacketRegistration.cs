/*
 * Builds the daily summary portal request. The base PacketRegistration root gets a DataTransaction
 * element holding ClientId, DeviceSerialNumber and a Transaction/Parm block with the report date,
 * report id, credentials and IP address. Settings must be set first or building the document
 * throws.
 */
using System;
using System.Globalization;
using System.Xml.Linq;

namespace Galtefen.Verifone.PortalInterface.Commands
{
    public class DailySummaryReportCommand : PortalCommand
    {
        public DateTime TransactionDate { get; set; }

        public string ReportId { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public string Ipaddress { get; set; }

        public override XDocument AsXDocument()
        {
            var xmlDoc = base.AsXDocument();

            // Settings is dereferenced here, so a null Settings raises NullReferenceException.
            var rootElement = new XElement("DataTransaction",
                new XElement("ClientId", Settings.ClientId),
                new XElement("DeviceSerialNumber", Settings.DeviceSerialNumber));

            var transactionElement = new XElement("Transaction");
            rootElement.Add(transactionElement);

            // Every Parm child is written even when its value is null, as an empty element. The
            // date is month-day-year with dashes in the invariant culture.
            var parmElement = new XElement("Parm",
                new XElement("TransactionDate", TransactionDate.ToString("MM-dd-yyyy", CultureInfo.InvariantCulture)),
                new XElement("ReportId", ReportId),
                new XElement("Username", Username),
                new XElement("Password", Password),
                new XElement("Ipaddress", Ipaddress));

            transactionElement.Add(parmElement);


            // The finished DataTransaction tree is attached to the root last.
            xmlDoc.Root?.Add(rootElement);

            return xmlDoc;
        }
    }
}
