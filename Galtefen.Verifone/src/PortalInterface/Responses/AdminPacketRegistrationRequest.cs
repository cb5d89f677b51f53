/*
 * Reads the reply to an admin registration request: the common RESPONSE fields through the base
 * class, then client id, device key, terminal name and status from the ADMIN section.
 */
using System.Xml.Linq;
using static System.Xml.XPath.Extensions;

namespace Galtefen.Verifone.PortalInterface.Responses
{
    public class CardType
    {
        public bool Enabled { get; set; }
        public string Type { get; set; }
    }

    public class AdminPacketRegistrationResponse : PortalResponse
    {
        public string ClientId { get; set; }
        public string DeviceKey { get; set; }
        public string TerminalName { get; set; }
        public string Status { get; set; }

        public override void LoadDocument(XDocument sourceDocument)
        {
            base.LoadDocument(sourceDocument);

            ClientId = sourceDocument.XPathSelectElement("/RESPONSE/ADMIN/CLIENT_ID")?.Value;
            DeviceKey = sourceDocument.XPathSelectElement("/RESPONSE/ADMIN/DEVICEKEY")?.Value;
            TerminalName = sourceDocument.XPathSelectElement("/RESPONSE/ADMIN/TERMINAL_NAME")?.Value;
            Status = sourceDocument.XPathSelectElement("/RESPONSE/ADMIN/STATUS")?.Value;
        }

        /// <summary>
        /// True only when STATUS is exactly "1" and no TERMINATION_STATUS element exists. A missing
        /// STATUS, or STATUS "1" alongside any TERMINATION_STATUS, gives false.
        /// </summary>
        public bool Success()
        {
            if (Status == "1"
                && TerminationStatus == null)
            {
                return true;
            }

            return false;
        }
    }
}
