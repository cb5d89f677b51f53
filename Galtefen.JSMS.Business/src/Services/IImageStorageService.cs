using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services
{
    /// <summary>
    /// Finds or stores the shared image that holds the given image data.
    /// </summary>
    public interface IImageStorageService
    {
        SharedImage GetImageDataForImageFromFile(string filename);
        SharedImage GetImageDataForImage(byte[] imageData);
    }
}
