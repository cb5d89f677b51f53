/*
 * Base of every portal request. It returns a document holding only an empty PacketRegistration
 * root, which subclasses fill with a DataTransaction element built from the shared Settings.
 */
using System.Xml.Linq;
using Galtefen.Verifone.PortalInterface;

namespace Galtefen.Verifone.PortalInterface.Commands
{
    public class PortalCommand
    {
        public IPortalInterfaceSettings Settings { get; set; }

        public virtual XDocument AsXDocument()
        {
            var rVal = new XDocument(
                new XElement("PacketRegistration"));

          
            return rVal;
        }
    }
}
