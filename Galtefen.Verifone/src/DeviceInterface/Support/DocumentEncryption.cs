/*
 * Encrypts and decrypts byte arrays with AES in CBC mode with PKCS7 padding, using 128-bit blocks.
 * An encrypted value is the 16-byte IV followed by the ciphertext, and DecryptByteArray splits it
 * at that boundary.
 */
using System.IO;
using System.Security.Cryptography;

namespace Galtefen.Verifone.DeviceInterface.Support
{
    public class DocumentEncryption
    {
        /// <summary>
        /// The key is passed straight to CreateEncryptor, so its length must be one that AES
        /// accepts.
        /// </summary>
        public static byte[] EncryptByteArray(byte[] key, byte[] secret)
        {
            using (var stream = new MemoryStream())
            {
                using (var provider = new AesManaged())
                {
                    provider.Mode = CipherMode.CBC;
                    provider.Padding = PaddingMode.PKCS7;
                    provider.KeySize = 128;
                    provider.BlockSize = 128;
                    // Reading IV before any IV is set makes the provider generate a random one, so
                    // the same input encrypts differently on each call.
                    var iv = provider.IV;
                    using (var enc = new CryptoStream(stream,provider.CreateEncryptor(key, iv), CryptoStreamMode.Write))
                    {
                        enc.Write(secret, 0, secret.Length);
                    }
                    var encrypted = stream.ToArray();
                    // The IV goes first so decryption can recover it. For example, a 20-byte
                    // secret pads to 32 bytes of ciphertext and gives a 48-byte result.
                    var result = new byte[iv.Length + encrypted.Length];
                    System.Buffer.BlockCopy(iv, 0, result, 0, iv.Length);
                    System.Buffer.BlockCopy(encrypted, 0, result, iv.Length, encrypted.Length);
                    return result;
                }
            }
        }

        /// <summary>
        /// Expects the first 16 bytes to be the IV, as EncryptByteArray produces. Input shorter
        /// than 16 bytes throws when the buffer is allocated.
        /// </summary>
        public static byte[] DecryptByteArray(byte[] key, byte[] secret)
        {
            var iv = new byte[16];
            var encrypted = new byte[secret.Length - 16];
            System.Buffer.BlockCopy(secret, 0, iv, 0, iv.Length);
            System.Buffer.BlockCopy(secret, iv.Length, encrypted, 0, encrypted.Length);

            using (var stream = new MemoryStream())
            {
                using (var provider = new AesManaged())
                {
                    provider.Mode = CipherMode.CBC;
                    provider.Padding = PaddingMode.PKCS7;
                    provider.KeySize = 128;
                    provider.BlockSize = 128;
                    // A wrong key or damaged data usually causes a padding error when this stream
                    // is disposed, and that error reaches the caller.
                    using (var dec = new CryptoStream(stream ,provider.CreateDecryptor(key, iv), CryptoStreamMode.Write))
                    {
                        dec.Write(encrypted, 0, encrypted.Length);
                    }
                    return stream.ToArray();
                }
            }
        }
    }
}
