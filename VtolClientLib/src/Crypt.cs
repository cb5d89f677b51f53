using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace VtolClientLib
{
	/// <summary>
	/// Class Crypt
	/// *
	/// ECB Electronic codebook mode
	/// *
    /// <para>Implements all the encryption and decrypting capabilities for VTOL library.
    /// Use this class secure sensitive data between applications and the VTOL.<see cref="VtolClientLib.Crypt.Init"/></para>
    /// 
	/// </summary>
	[ProgId("VtolClientLib.Crypt")]
	[ComVisible(true)]
	[Guid("99117D6D-5140-46FF-A07F-B09231AC37A4")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class Crypt
	{
		/// <summary>
		/// An instance of SymmetricAlgorithm to be used by this class.
		/// </summary>
		private SymmetricAlgorithm symmetricAlgorithm;
		
        /// <summary>
        /// <para>Initialize an instance of this class before being able to encrypt
        /// and decrypt data. Use 'DESede' to set the algorithm to TrippleDES or
        /// 'DES' that will implement a DES algorithm. </para>
        /// <para>Be advised that password must have a specific length:
        ///      if DESEde, 24 bytes;
        ///      if DES, 8 bytes.</para>
        /// <para>This method throws an exception
        /// if an error happens doing the operation.</para>
        /// </summary>
        /// <param name="password">password to be used to encrypt/decrypt the payload
        /// according to the rules of DESede/DES</param>
        /// <param name="algorithm">algorithm identifier, DESede/DES</param>
        public void Init(String password, String algorithm)
		{
            	
            String algoType = (algorithm.CompareTo("DES")  == 0)?"DES":"TripleDES";
            Byte[] asciiPassword = Encoding.ASCII.GetBytes(password);
            symmetricAlgorithm = SymmetricAlgorithm.Create(algoType);
            symmetricAlgorithm.Mode = CipherMode.ECB;
            symmetricAlgorithm.Padding = PaddingMode.PKCS7;
            symmetricAlgorithm.Key = asciiPassword;
		}

        /// <summary>
        /// Method to encrypt a message that uses VTOL's library.
        /// </summary>
        /// <param name="data">array of bytes containing the raw message that wants to
        /// be encrypted</param>
        /// <returns>array of bytes containing the encrypted message.</returns>
        public byte[] Encrypt(byte[] data)
        {
            if (data == null)
            {
                return null;
            }

            // Encrypted bytes will be written into memory.
            MemoryStream outStreamBytes = new MemoryStream();
            CryptoStream cs = new CryptoStream(outStreamBytes, symmetricAlgorithm.CreateEncryptor(), CryptoStreamMode.Write);

            // Write the cyphered bytes into memory.
            cs.Write(data, 0, data.Length);
            cs.Close();

            // Get the cyphered bytes, which are not convertible into a string.
            byte[] cyphered = outStreamBytes.ToArray();

            // Convert them into Base64 characters that can be represented by a .net string.
            // When sending/receiving payloads via TCP it is needed the use of a string.
            String b64enc = Convert.ToBase64String(cyphered);

            // Convert the Base64 characters into bytes again to return an array of bytes.
            // While the TCP transportation is not resolved, this is needed to encamsulate such
            // canal inside the DORBETEC/VTOL layered implementation.
            return Encoding.ASCII.GetBytes(b64enc);
        }

        /// <summary>
        /// Method to decrypt a message that uses VTOL's library.
        /// </summary>
        /// <param name="data">array of bytes containing the encrypted message that wants to
        /// be de-cyphered despite that it is encrypted</param>
        /// <returns>array of bytes containing the decrypted message.</returns>
        public byte[] Decrypt(byte[] data)
        {
            if (data == null)
            {
                return null;
            }
            
            // Denrcypted bytes will be written into memory.
            MemoryStream outStreamBytes = new MemoryStream();
            CryptoStream cs = new CryptoStream(outStreamBytes, symmetricAlgorithm.CreateDecryptor(), CryptoStreamMode.Write);
            
            // Convert the Base64 characters that were in the array of bytes back into a .net string and then
            // into the cyphered bytes to decrypt.
            byte[] cyphered = Convert.FromBase64String(Encoding.ASCII.GetString(data));
            cs.Write(cyphered, 0, cyphered.Length);
            cs.Close();

            // Extract the raw bytes of the message.
            byte[] msg = outStreamBytes.ToArray();
            return msg;
        }
    }
}
