/*
 * Loads an image from bytes or a stream, reporting success, then exposes its type, size, data and
 * hashes.
 */
using System.IO;

namespace Galtefen.JSMS.Business.Helpers
{
    public interface IImageInfoHelper
    {
        string ImageType { get; }

        int ImageWidth { get; }

        int ImageHeight { get; }

        string ImageMD5 { get; set; }

        string ImageSHA1 { get; set; }

        byte[] ImageData { get; }

        bool LoadImage(byte[] imageData);

        bool LoadImage(Stream imageData);
    }
}
