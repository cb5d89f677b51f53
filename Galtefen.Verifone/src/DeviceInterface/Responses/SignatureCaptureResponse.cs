/*
 * Decodes the base64 SIGNATUREDATA of a reply into both raw bytes and an Image. Any decoding
 * failure is swallowed and leaves the image null. Success depends only on whether an image was
 * produced.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml.Linq;

namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public class SignatureCaptureResponse : PointResponse
    {
        public byte[] SignatureImageBytes { get; set; }
        public Image SignatureImage { get; set; }

        public override void LoadDocument(XDocument doc)
        {
            base.LoadDocument(doc);
            // Clearing both properties first means a reload never keeps the image from a previous
            // document.
            SignatureImage = null;
            SignatureImageBytes = null;
            try
            {
                // An absent or empty SIGNATUREDATA leaves both properties null without raising an
                // error.
                if (!string.IsNullOrEmpty(ElementValue("/RESPONSE/SIGNATUREDATA")))
                {
                    var imageBytes = Convert.FromBase64String(ElementValue("/RESPONSE/SIGNATUREDATA"));
                    SignatureImageBytes = imageBytes;
                    using (var stream = new MemoryStream(imageBytes))
                    {
                        // Validation of the image data is enabled, so bytes that are not an image
                        // throw here and end up in the catch below.
                        using (var image = Image.FromStream(stream, true, true))
                        {
                            SignatureImage = new Bitmap(image); // Stream needs to be open to draw image, so copy to a new bitmap.
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Do Nothing
            }
        }

        /// <summary>
        /// The status fields are ignored; only a decoded signature counts as success.
        /// </summary>
        public override bool Success()
        {
            return SignatureImage != null;
        }
    }
}
