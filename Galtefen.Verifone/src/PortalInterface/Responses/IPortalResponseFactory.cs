/*
 * Converts a portal reply document into the requested PortalResponse subtype.
 */
using System.Xml.Linq;

namespace Galtefen.Verifone.PortalInterface.Responses
{
    public interface IPortalResponseFactory
    {
        TResponseType GetResponse<TResponseType>(XDocument doc) where TResponseType:PortalResponse, new();
    }
}
