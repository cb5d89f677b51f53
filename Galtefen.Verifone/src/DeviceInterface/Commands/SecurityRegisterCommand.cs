/*
 * Builds the SECURITY/REGISTER request and owns the RSA key pair behind it. The constructor makes
 * a 2048-bit key and puts its public part in Key as Base64 of the DER SubjectPublicKeyInfo.
 * AsXDocument sends that Key with ENTRY_CODE after the base elements, and Decrypt later uses the
 * private half it kept.
 */
using System;
using System.Security.Cryptography;
using System.Xml.Linq;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace Galtefen.Verifone.DeviceInterface.Commands
{
    public class SecurityRegisterCommand : PointCommand
    {
        /// <summary>
        /// Holds the private key matching Key. Decrypt only succeeds on data encrypted to the Key
        /// made by this same instance, and calling GenerateKey again replaces both.
        /// </summary>
        private RSACryptoServiceProvider _cryptoServiceProvider;

        public SecurityRegisterCommand()
        {
            FunctionType = "SECURITY";
            Command = "REGISTER";
            GenerateKey();
        }

        public string EntryCode { get; set; }

        public string Key { get; private set; }

        public override XDocument AsXDocument()
        {
            var doc = base.AsXDocument();
            // ENTRY_CODE is written even when EntryCode is null, as an empty element.
            doc.Root?.Add(new XElement("ENTRY_CODE", EntryCode));
            var xmlRoot = doc.Root;
            if (xmlRoot == null) return doc;
            xmlRoot.Add(new XElement("KEY", Key));
            return doc;
        }

        internal void GenerateKey()
        {
            _cryptoServiceProvider = new RSACryptoServiceProvider(2048);
            var key =
                SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(
                    DotNetUtilities.GetRsaPublicKey(_cryptoServiceProvider)).ToAsn1Object().GetDerEncoded();
            Key = Convert.ToBase64String(key);
        }

        internal string Decrypt(string value)
        {
            try
            {
                // Passing false selects PKCS#1 v1.5 padding rather than OAEP. The plaintext bytes
                // are handed back Base64-encoded, not as text, and any failure (bad Base64, wrong
                // key, bad padding) yields null.
                var decData = _cryptoServiceProvider.Decrypt(Convert.FromBase64String(value),false);
                return Convert.ToBase64String(decData);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
