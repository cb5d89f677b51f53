/*
 * Builds the DEVICE SET_DEVICENAME request, adding the requested name as a DEVICENAME element.
 */
using System.Xml.Linq;

namespace Galtefen.Verifone.DeviceInterface.Commands
{
    public class DeviceSetNameCommand : PointCommand
    {
        public DeviceSetNameCommand()
        {
            FunctionType = "DEVICE";
            Command = "SET_DEVICENAME";
        }

        public string DeviceName { get; set; }

        public override XDocument AsXDocument()
        {
            var doc = base.AsXDocument();
            var root = doc.Root;
            if (root == null) return doc;
            // A null DeviceName still adds the element, but as an empty DEVICENAME tag.
            root.Add(new XElement("DEVICENAME", DeviceName));
            return doc;
        }
    }
}
