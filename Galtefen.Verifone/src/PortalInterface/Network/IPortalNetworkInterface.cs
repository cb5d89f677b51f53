/*
 * Transport contract that sends a portal request document and returns the reply document, using
 * the shared Settings.
 */
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Galtefen.Verifone.PortalInterface.Network
{
    public interface IPortalNetworkInterface
    {
        IPortalInterfaceSettings Settings { get; set; }

        Task<XDocument> SendXml(XDocument requestDoc);
    }
}
