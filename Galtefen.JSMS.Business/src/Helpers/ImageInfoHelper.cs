/*
 * Parses an image from bytes or a stream and keeps its type, size, raw bytes and MD5 and SHA-1
 * hashes in properties that a later load overwrites. Only JPEG, PNG and GIF are accepted, and
 * LoadImage reports success or failure as a bool instead of throwing. The hashes are computed from
 * ImageData, so it must be filled before the hash helpers run.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;

namespace Galtefen.JSMS.Business.Helpers
{
    public class ImageInfoHelper : IImageInfoHelper
    {
        public string ImageType { get; private set; }
        public int ImageWidth { get; private set; }
        public int ImageHeight { get; private set; }
        public string ImageMD5 { get; set; }
        public string ImageMD5Base64 { get; set; }
        public string ImageSHA1 { get; set; }
        public byte[] ImageData { get; private set; }

        /// <summary>
        /// Loads the offered image information
        /// </summary>
        /// <param name="imageData">Byte array containing a valid image</param>
        /// <returns>True if the image could be parsed</returns>
        public bool LoadImage(byte[] imageData)
        {
            return LoadImage(new System.IO.MemoryStream(imageData));
        }

        /// <summary>
        /// Loads the offered image information
        /// </summary>
        /// <param name="imageData">Stream containing a valid image</param>
        /// <returns>True if the image could be parsed</returns>
        public bool LoadImage(Stream imageData)
        {
            try
            {
                // Any failure here, such as data that is not an image or a stream that cannot
                // report its length or seek, is caught below and turned into false.
                using (Image image = Image.FromStream(imageData))
                {
                    if (ImageFormat.Jpeg.Equals(image.RawFormat))
                    {
                        ImageType = "JPG";
                    }
                    else if (ImageFormat.Png.Equals(image.RawFormat))
                    {
                        ImageType = "PNG";
                    }
                    else if (ImageFormat.Gif.Equals(image.RawFormat))
                    {
                        ImageType = "GIF";
                    }
                    else
                    {
                        // On an unsupported format only ImageType is reset; width, height, data
                        // and hashes keep the values of any earlier successful load.
                        ImageType = null;
                        return false;
                    }

                    ImageWidth = image.Width;
                    ImageHeight = image.Height;
                    // The stream is read again from position 0, so the stored bytes are the
                    // original file rather than a re-encoded image; this needs a seekable stream.
                    byte[] buffer = new byte[imageData.Length];
                    imageData.Seek(0, SeekOrigin.Begin);
                    imageData.Read(buffer, 0, (int)imageData.Length);

                    ImageData = buffer;

                    CalclateImageMD5();

                    CalculateImageSHA1();

                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private string CalculateImageHash(System.Security.Cryptography.HashAlgorithm algorithm, bool hex = true)
        {
            var data = algorithm.ComputeHash(ImageData);

            if (hex)
            {
                // Each byte becomes two uppercase hex digits, so 0x0A gives "0A", and MD5 yields
                // 32 characters while SHA-1 yields 40.
                var sb = new System.Text.StringBuilder();
                for (int i = 0; i < data.Length; i++)
                    sb.Append(data[i].ToString("X2"));
                return sb.ToString();
            }
            else
                return Convert.ToBase64String(data);
        }

        private string CalculateImageSHA1() => ImageSHA1 = CalculateImageHash(System.Security.Cryptography.SHA1.Create());

        private void CalclateImageMD5()
        {
            ImageMD5 = CalculateImageHash(System.Security.Cryptography.MD5.Create());
            // The Base64 form of the 16-byte MD5 hash is 24 characters long.
            ImageMD5Base64 = CalculateImageHash(System.Security.Cryptography.MD5.Create(), hex:false);
        }
    }
}
