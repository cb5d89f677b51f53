/*
 * Turns raw image bytes, or the bytes of an image file, into a SharedImage record, and reuses a
 * stored record when one has the same SHA1 and MD5. The image helper parses the bytes and supplies
 * dimensions, type and hashes, and the shared image data component looks records up by SHA1. Both
 * are created lazily unless a caller assigns its own.
 */
using System;
using System.IO;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services
{
    public class ImageStorageService : IImageStorageService
    {
        private IImageInfoHelper _imageInfoHelper;
        private ISharedImageData _sharedImageData;
        private Session _session;

        public IImageInfoHelper ImageInfoHelper
        {
            get { return _imageInfoHelper ?? (_imageInfoHelper = new ImageInfoHelper()); }
            set { _imageInfoHelper = value; }
        }

        public ISharedImageData SharedImageData
        {
            // The lazily created lookup uses the session passed to the constructor, the same
            // session new SharedImage objects are created in.
            get { return _sharedImageData ?? (_sharedImageData = new SharedImageData(_session)); }
            set { _sharedImageData = value; }
        }

        public ImageStorageService(Session session)
        {
            _session = session;
        }

        public SharedImage GetImageDataForImageFromFile(string filename)
        {
            if (!File.Exists(filename))
                throw new Exception("File does not exists");

            using (var stream = File.OpenRead(filename))
            {
                var reader = new BinaryReader(stream);
                // Reads the whole file into memory in one call, sized by the stream length, before
                // checking that it is an image.
                return GetImageDataForImage(reader.ReadBytes((int)stream.Length));
            }
        }

        public SharedImage GetImageDataForImage(byte[] imageData)
        {
            // LoadImage must succeed first, because the hash, size and type properties read below
            // come from the helper's last loaded image.
            if (!ImageInfoHelper.LoadImage(imageData))
                throw new Exception("Invalid Image");

            SharedImage model = SharedImageData.FindImageBySHA1(ImageInfoHelper.ImageSHA1);
            // A SHA1 hit is reused only if its MD5 also matches; otherwise a new record is built,
            // even when a record with the same SHA1 exists.
            if (model != null && model.ImageMD5 == ImageInfoHelper.ImageMD5)
                return model;

            // The new object is created in the constructor's session and returned with no commit
            // here.
            model = new SharedImage(_session)
            {
                ImageData = imageData,
                ImageHeight = ImageInfoHelper.ImageHeight,
                ImageWidth = ImageInfoHelper.ImageWidth,
                ImageMD5 = ImageInfoHelper.ImageMD5,
                ImageSHA1 = ImageInfoHelper.ImageSHA1,
                ImageType = ImageInfoHelper.ImageType,
                ImageSize = imageData.Length
            };

            return model;
        }
    }
}
