/*
 * Encrypt and Decrypt build the same Triple DES provider through Create and differ only in the
 * direction of the transform, so a string round-trips when both calls pass the same key and
 * useHashing flag.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Galtefen.Framework.Business.Helpers
{
    /// <summary>
    /// Encrypts the session tickets: Triple DES keyed by the key text (its MD5 hash when useHashing
    /// is set), Base64 text out.
    /// </summary>
    public static class Encryption
    {
        public static string Encrypt(string toEncrypt, bool useHashing, string key)
        {
            byte[] data = Encoding.UTF8.GetBytes(toEncrypt);
            using (var tdes = Create(useHashing, key))
            using (var transform = tdes.CreateEncryptor())
            {
                return Convert.ToBase64String(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string Decrypt(string cipherString, bool useHashing, string key)
        {
            // Text that is not valid Base64 throws FormatException here, before any key is built.
            byte[] data = Convert.FromBase64String(cipherString);
            using (var tdes = Create(useHashing, key))
            using (var transform = tdes.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static TripleDESCryptoServiceProvider Create(bool useHashing, string key)
        {
            byte[] keyBytes;
            if (useHashing)
            {
                using (var md5 = new MD5CryptoServiceProvider())
                {
                    // MD5 always gives 16 bytes, which Triple DES accepts as a two-key key, so any
                    // key text works.
                    keyBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
                }
            }
            else
            {
                // Without hashing, the key text's UTF-8 bytes must come to 16 or 24, or setting
                // Key below throws.
                keyBytes = Encoding.UTF8.GetBytes(key);
            }

            return new TripleDESCryptoServiceProvider
            {
                Key = keyBytes,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };
        }
    }
}
