/*
 * Turns device XML replies into typed responses. The register variants also receive the command
 * that was sent, which holds the RSA key pair that produced the KEY given to the device.
 */
using System.Xml.Linq;
using Galtefen.Verifone.DeviceInterface.Commands;

namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public interface IPointResponseFactory
    {
        SecurityRegisterResponse SecurityRegisterResponseFromXml(XDocument doc, SecurityRegisterCommand command);
        SecurityRegisterEncryptionResponse SecurityRegisterEncryptionResponseFromXml(XDocument doc,
            SecurityRegisterEncryptionCommand command);

        T ResponseFromXml<T>(XDocument doc) where T : PointResponse, new();

        PointResponse ResponseFromXml(XDocument doc);
    }
}
