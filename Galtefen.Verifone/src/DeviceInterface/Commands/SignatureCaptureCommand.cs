/*
 * Builds the DEVICE/SIGNATURE_EX request by appending DISPLAY_TEXT after the base elements.
 * Because DisplayText defaults to an empty string, the element is present, with no text, unless it
 * is set.
 */
using System.Xml.Linq;

namespace Galtefen.Verifone.DeviceInterface.Commands
{
    public class SignatureCaptureCommand : PointCommand
    {
        public SignatureCaptureCommand()
        {
            FunctionType = "DEVICE";
            Command = "SIGNATURE_EX";
        }

        public string DisplayText { get; set; } = "";

        public override XDocument AsXDocument()
        {
            var doc = base.AsXDocument();
            var xmlRoot = doc.Root;
            if (xmlRoot == null) return doc;
            xmlRoot.Add(new XElement("DISPLAY_TEXT", DisplayText));
            return doc;
        }
    }
}
