/*
 * Turns the register command into REGISTER_ENCRYPTION and derives an eight-hex-digit
 * ComputedEntryCode from the public key plus two random bytes.
 */
using System;
using System.Security.Cryptography;

namespace Galtefen.Verifone.DeviceInterface.Commands
{
    public class SecurityRegisterEncryptionCommand : SecurityRegisterCommand
    {
        public SecurityRegisterEncryptionCommand()
        {
            Command = "REGISTER_ENCRYPTION";
            var hasher = new SHA1CryptoServiceProvider();
            // The base constructor has already run GenerateKey, so Key is set. The first two SHA-1
            // bytes of its DER form give four uppercase hex digits, e.g. 3A and F1 give 3AF1.
            var hash = hasher.ComputeHash(Convert.FromBase64String(Key));
            ComputedEntryCode = BitConverter.ToString(hash,0,2).Replace("-", string.Empty);
            var rnd = new byte[2];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(rnd);
            }
            // Two random bytes add four more digits, e.g. 07 and C2 turn 3AF1 into 3AF107C2.
            ComputedEntryCode += BitConverter.ToString(rnd).Replace("-", "");
        }

        public string ComputedEntryCode { get; set; }
    }
}
