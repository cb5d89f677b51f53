using System.Drawing;
using System.IO;

namespace Galtefen.JSMS.Business.Helpers.Framework
{
    /// <summary>
    /// Reads an image (a captured signature, a product picture) from the bytes it was stored or
    /// sent as.
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// Null or no bytes give no image.
        /// </summary>
        public static Image ConvertByteArrayToImage(byte[] data)
        {
            if (data == null || data.Length == 0)
                return null;
            // Image.FromStream needs its stream for the image's lifetime, so the copy is made from
            // a bitmap that owns its pixels.
            using (var stream = new MemoryStream(data))
            using (var image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }
    }
}
