using System;
using System.Security.Cryptography;
using System.Text;

namespace Galtefen.JSMS.Business.Helpers.Framework
{
    /// <summary>
    /// Symmetric encryption of short strings (session tickets, connection strings handed out by the
    /// integration service): Triple DES over the UTF-8 text, Base64 out. With useHashing the key is
    /// the MD5 hash of the given key text, else the key text's own bytes (16 or 24 of them).
    /// </summary>
    public static class Encryption
    {
        public static string Encrypt(string toEncrypt, bool useHashing, string key)
        {
            var data = Encoding.UTF8.GetBytes(toEncrypt);
            using (var tdes = Create(useHashing, key))
            using (var transform = tdes.CreateEncryptor())
            {
                var result = transform.TransformFinalBlock(data, 0, data.Length);
                return Convert.ToBase64String(result, 0, result.Length);
            }
        }

        public static string Decrypt(string cipherString, bool useHashing, string key)
        {
            var data = Convert.FromBase64String(cipherString);
            using (var tdes = Create(useHashing, key))
            using (var transform = tdes.CreateDecryptor())
            {
                var result = transform.TransformFinalBlock(data, 0, data.Length);
                return Encoding.UTF8.GetString(result);
            }
        }

        private static TripleDES Create(bool useHashing, string key)
        {
            byte[] keyArray;
            if (useHashing)
            {
                using (var md5 = MD5.Create())
                    keyArray = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            else
            {
                keyArray = Encoding.UTF8.GetBytes(key);
            }

            var tdes = TripleDES.Create();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            return tdes;
        }
    }
}
