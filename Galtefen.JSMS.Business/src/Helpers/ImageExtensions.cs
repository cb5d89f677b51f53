using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Galtefen.JSMS.Business.Helpers
{
    public static class ImageExtensions
    {
        /// <summary>
        /// Convert the given image to a byte array, by saving it to a memory stream
        /// in the given format, and then returning the array.
        /// </summary>
        /// <param name="image">Image to convert</param>
        /// <param name="format">Format to use</param>
        /// <returns>bytes that comprise the formatted image.</returns>
        public static byte[] ToBytes(this Image image, ImageFormat format)
        {
            // Both arguments are required, and null throws instead of returning null.
            if (image == null)
                throw new ArgumentNullException("image");

            if (format == null)
                throw new ArgumentNullException("format");

            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, format);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Convert the specified byte array 'bytes' to an Image by
        /// constructing it from a memory stream and returning it.
        /// </summary>
        /// <param name="bytes">Bytes that make up the image</param>
        /// <returns></returns>
        public static Image ToImage(this byte[] bytes)
        {
            if (bytes == null)
                throw new ArgumentNullException("bytes");

            // GDI+ needs the source stream to stay open for the image's whole lifetime. Disposing
            // it here can make later use or saving of the returned image fail.
            MemoryStream stream = new MemoryStream(bytes);
            {
                // validateImageData rejects data that is not a valid image with an
                // ArgumentException.
                return Image.FromStream(stream, useEmbeddedColorManagement: true, validateImageData: true);
            }
        }
    }
}
