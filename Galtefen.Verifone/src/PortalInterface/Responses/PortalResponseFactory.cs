/*
 * Creates the requested response type with its parameterless constructor and fills it from the
 * document through LoadDocument.
 */
using System.Xml.Linq;

namespace Galtefen.Verifone.PortalInterface.Responses
{
    public class PortalResponseFactory : IPortalResponseFactory
    {
        public TResponseType GetResponse<TResponseType>(XDocument doc) where TResponseType : PortalResponse, new()
        {
            var response = new TResponseType();
            response.LoadDocument(doc);
            return response;
        }
    }
}
