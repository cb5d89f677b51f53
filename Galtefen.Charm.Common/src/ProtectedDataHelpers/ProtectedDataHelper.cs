/*
 * Encrypts and decrypts strings with the Windows data protection API under machine scope.
 * Protected output is base64 with an "enc:" marker, which Unprotected uses to tell ciphertext from
 * plain text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Galtefen.Charm.Common.ProtectedDataHelpers
{
    public static class ProtectedDataHelper
    {
        public static string Protected(this string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            return "enc:" + Convert.ToBase64String(ProtectedData.Protect(bytes, null, DataProtectionScope.LocalMachine));
        }

        public static string Unprotected(this string protectedValue)
        {
            if (string.IsNullOrWhiteSpace(protectedValue)) return null;
            // Values without the marker are returned unchanged, so plain and protected settings
            // can sit side by side.
            if (!protectedValue.StartsWith("enc:")) return protectedValue;
            // A bare "enc:" with no payload yields null.
            if (protectedValue.Length <= 4) return null;

            byte[] bytes = ProtectedData.Unprotect(Convert.FromBase64String(protectedValue.Substring(4)), null, DataProtectionScope.LocalMachine);
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
