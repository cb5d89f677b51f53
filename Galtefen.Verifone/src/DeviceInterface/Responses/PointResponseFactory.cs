/*
 * Turns reply documents into typed response objects. The security registration responses need the
 * command that produced them for decryption, so they have dedicated methods. All other types go
 * through a generic path that needs a parameterless constructor.
 */
using System.Xml.Linq;
using Galtefen.Verifone.DeviceInterface.Commands;

namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public class PointResponseFactory : IPointResponseFactory
    {
        /// <summary>
        /// This cannot use the generic path because the response keeps the command in order to
        /// decrypt the MAC key while loading.
        /// </summary>
        public SecurityRegisterResponse SecurityRegisterResponseFromXml(XDocument doc, SecurityRegisterCommand command)
        {
            var response = new SecurityRegisterResponse(command);
            response.LoadDocument(doc);
            return response;
        }

        public SecurityRegisterEncryptionResponse SecurityRegisterEncryptionResponseFromXml(XDocument doc, SecurityRegisterEncryptionCommand command)
        {
            var response = new SecurityRegisterEncryptionResponse(command);
            response.LoadDocument(doc);
            return response;
        }

        /// <summary>
        /// Creates the response first and then loads the document. Any parsing in an overridden
        /// LoadDocument therefore runs inside this call.
        /// </summary>
        public T ResponseFromXml<T>(XDocument doc) where T : PointResponse, new()
        {
            var response = new T();
            response.LoadDocument(doc);
            return response;
        }

        public PointResponse ResponseFromXml(XDocument doc)
        {
            return ResponseFromXml<PointResponse>(doc);
        }
    }
}
