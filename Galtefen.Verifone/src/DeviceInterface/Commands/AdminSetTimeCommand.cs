/*
 * Builds the ADMIN SETTIME request by adding a TIME element to the base PointCommand document.
 */
using System;
using System.Xml.Linq;

namespace Galtefen.Verifone.DeviceInterface.Commands
{
    public class AdminSetTimeCommand : PointCommand
    {
        public AdminSetTimeCommand()
        {
            FunctionType = "ADMIN";
            Command = "SETTIME";
        }

        public DateTime Time { get; set; }

        public override XDocument AsXDocument()
        {
            var doc = base.AsXDocument();
            var root = doc.Root;
            if (root == null) return doc;
            // The time is written as fourteen digits (year, month, day, hour, minute, second, no
            // separators) under the invariant culture, so the current locale does not change the
            // format.
            root.Add(new XElement("TIME", Time.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture)));
            return doc;
        }
    }
}
