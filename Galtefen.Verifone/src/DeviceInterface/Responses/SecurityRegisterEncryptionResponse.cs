/*
 * Handles a registration reply that also carries an encrypted terminal key and entry code. Both
 * are decrypted with the originating command while loading. Any decryption failure makes Success
 * return false.
 */
using System;
using System.Text;
using System.Xml.Linq;
using Galtefen.Verifone.DeviceInterface.Commands;

namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public class SecurityRegisterEncryptionResponse : SecurityRegisterResponse
    {
        public string TerminalKey => ElementValue("/RESPONSE/TERMINAL_KEY");
        public string EntryCode => ElementValue("/RESPONSE/ENTRY_CODE");

        public string TerminalKeyUnencrypted { get; private set; }
        public string EntryCodeUnencrypted { get; private set; }

        private bool _decryptFailed;

        public SecurityRegisterEncryptionResponse(SecurityRegisterEncryptionCommand registerCommand) : base(registerCommand)
        {
        }

        public override void LoadDocument(XDocument doc)
        {
            // The flag must be reset before base.LoadDocument. The base class calls the virtual
            // Success during loading, and that reaches this override, so a flag left over from an
            // earlier load would block MAC key decryption.
            _decryptFailed = false;
            base.LoadDocument(doc);
            // Any exception here sets the flag, including a missing element, bad base64, or a
            // decryption error; nothing propagates to the caller.
            try
            {
                TerminalKeyUnencrypted = RegisterCommand.Decrypt(TerminalKey);
                var codeb64 = RegisterCommand.Decrypt(EntryCode);
                // The decrypted entry code is itself base64 and decodes to ASCII text.
                EntryCodeUnencrypted = Encoding.ASCII.GetString(Convert.FromBase64String(codeb64));
            }
            catch (Exception)
            {
                _decryptFailed = true;
            }
        }

        public override bool Success()
        {
            // Unlike the base rule, this checks RESULT "OK" instead of TERMINATION_STATUS and does
            // not require the MAC key or label.
            return !_decryptFailed && Result == "OK" && ResultCode == "-1";
        }
    }
}
