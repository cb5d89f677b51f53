/*
 * XML counterpart of ISimpleTCPClient: an XmlDocument goes to the configured address and port, and
 * an XmlDocument comes back.
 */
using System.Xml;

namespace Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Contracts
{
    public interface ISimpleXMLTCPClient
    {
        XmlDocument sendData(XmlDocument xml, int delay = 0);
        string serverAddress { get; set; }
        int serverPort { get; set; }
    }
}
