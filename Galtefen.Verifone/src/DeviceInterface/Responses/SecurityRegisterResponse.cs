/*
 * Wraps a device registration reply. It keeps the command that sent the request so the returned
 * MAC key can be decrypted during loading. Success adds the requirement that both MAC_KEY and
 * MAC_LABEL are present.
 */
using System.Xml.Linq;
using Galtefen.Verifone.DeviceInterface.Commands;

namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public class SecurityRegisterResponse : PointResponse
    {
        /// <summary>
        /// This is supplied at construction and used only to decrypt the key fields.
        /// </summary>
        protected readonly SecurityRegisterCommand RegisterCommand;

        public string MACKey => ElementValue("/RESPONSE/MAC_KEY");
        public string MACLabel => ElementValue("/RESPONSE/MAC_LABEL");
        public string MACKeyUnencrypted { get; private set; }


        public SecurityRegisterResponse(SecurityRegisterCommand registerCommand)
        {
            RegisterCommand = registerCommand;
        }

        public override void LoadDocument(XDocument doc)
        {
            base.LoadDocument(doc);

            // Only decrypt if this is a successful request.
            if (Success())
            {
                // Success is virtual, so in a subclass this check uses the subclass rule rather
                // than the one below.
                MACKeyUnencrypted = RegisterCommand.Decrypt(MACKey);
            }
        }

        /// <summary>
        /// Whitespace-only MAC_KEY or MAC_LABEL values count as missing.
        /// </summary>
        public override bool Success()
        {
            if (!base.Success())
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(MACKey))
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(MACLabel))
            {
                return false;
            }
            return true;
        }
    }
}
