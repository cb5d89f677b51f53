/*
 * Builds the DEVICE VERSION request and adds a flag telling the device whether to show its
 * version.
 */
using System.Xml.Linq;

namespace Galtefen.Verifone.DeviceInterface.Commands
{
    public class DeviceRetreiveVersionCommand : PointCommand
    {
        public DeviceRetreiveVersionCommand()
        {
            FunctionType = "DEVICE";
            Command = "VERSION";
        }

        public bool DisplayVersion { get; set; }

        public override XDocument AsXDocument()
        {
            var doc = base.AsXDocument();
            var root = doc.Root;
            if (root == null) return doc;
            // The boolean is sent as "1" or "0", not as the XML literals true or false.
            root.Add(new XElement("DISPLAY_VERSION", DisplayVersion ? "1" : "0"));
            return doc;
        }
    }
}
