/*
 * Builds the XML request shared by all device commands, under a TRANSACTION root. Each subclass
 * sets Command and FunctionType in its constructor, calls this method and appends its own
 * elements, so the shared elements always come first in the request.
 */
using System.Xml.Linq;

namespace Galtefen.Verifone.DeviceInterface.Commands
{
    public class PointCommand
    {
        public string Command { get; set; }

        public string FunctionType { get; set; }

        public string Counter { get; set; }

        public string Mac { get; set; }

        public string MacLabel { get; set; }

        public virtual XDocument AsXDocument()
        {
            var doc = new XDocument();
            doc.Add(new XElement("TRANSACTION"));
            // COMMAND and FUNCTION_TYPE are always written, as empty elements if unset. COUNTER,
            // MAC and MAC_LABEL are left out entirely when null.
            doc.Root?.Add(new XElement("COMMAND", Command));
            doc.Root?.Add(new XElement("FUNCTION_TYPE", FunctionType));
            if (Counter != null)
            {
                doc.Root?.Add(new XElement("COUNTER", Counter));
            }
            if (Mac != null)
            {
                doc.Root?.Add(new XElement("MAC", Mac));
            }
            if (MacLabel != null)
            {
                doc.Root?.Add(new XElement("MAC_LABEL", MacLabel));
            }
            return doc;
        }
    }
}
