/*
 * Maps the SharedImage table to an XPO persistent object. Every property but ImageData keeps its
 * value in a private field and writes it through SetPropertyValue, so XPO sees the change and
 * saves it with the object. ImageData is a delayed property, so its bytes are loaded apart from
 * the rest of the row.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// An image stored once and shared by the web images that use it (table SharedImage): its
    /// bytes, type, size and hashes, and where it was uploaded to the cloud.
    /// </summary>
    [Persistent("SharedImage")]
    public class SharedImage : BaseDO
    {
        public SharedImage(Session session) : base(session) { }

        private string _imageType;
        private int _imageWidth;
        private int _imageHeight;
        private int _imageSize;
        private string _imageMD5;
        private string _imageSHA1;
        private string _cloudPath;
        private string _cloudMD5;
        private DateTime? _cloudSyncDate;

        /// <summary>
        /// Delayed keeps the bytes out of the row load: XPO fetches them on the first read of
        /// ImageData, so loading many images does not pull their data. The value lives in XPO's
        /// delayed store rather than a field, so the name passed must match the property.
        /// </summary>
        [Persistent("imageData"), Delayed]
        public byte[] ImageData
        {
            get { return GetDelayedPropertyValue<byte[]>(nameof(ImageData)); }
            set { SetDelayedPropertyValue(nameof(ImageData), value); }
        }

        /// <summary>
        /// The column holds at most 10 characters.
        /// </summary>
        [Persistent("imageType"), Size(10)]
        public string ImageType
        {
            get { return _imageType; }
            set { SetPropertyValue(nameof(ImageType), ref _imageType, value); }
        }

        [Persistent("imageWidth")]
        public int ImageWidth
        {
            get { return _imageWidth; }
            set { SetPropertyValue(nameof(ImageWidth), ref _imageWidth, value); }
        }

        [Persistent("imageHeight")]
        public int ImageHeight
        {
            get { return _imageHeight; }
            set { SetPropertyValue(nameof(ImageHeight), ref _imageHeight, value); }
        }

        /// <summary>
        /// An int column, separate from the Product.ImageSize enum of image types.
        /// </summary>
        [Persistent("imageSize")]
        public int ImageSize
        {
            get { return _imageSize; }
            set { SetPropertyValue(nameof(ImageSize), ref _imageSize, value); }
        }

        [Persistent("imageMD5"), Size(100)]
        public string ImageMD5
        {
            get { return _imageMD5; }
            set { SetPropertyValue(nameof(ImageMD5), ref _imageMD5, value); }
        }

        [Persistent("imageSHA1"), Size(500)]
        public string ImageSHA1
        {
            get { return _imageSHA1; }
            set { SetPropertyValue(nameof(ImageSHA1), ref _imageSHA1, value); }
        }

        [Persistent("cloudPath"), Size(500)]
        public string CloudPath
        {
            get { return _cloudPath; }
            set { SetPropertyValue(nameof(CloudPath), ref _cloudPath, value); }
        }

        [Persistent("cloudMD5"), Size(500)]
        public string CloudMD5
        {
            get { return _cloudMD5; }
            set { SetPropertyValue(nameof(CloudMD5), ref _cloudMD5, value); }
        }

        /// <summary>
        /// Nullable, so the column may hold no date at all.
        /// </summary>
        [Persistent("cloudSyncDate")]
        public DateTime? CloudSyncDate
        {
            get { return _cloudSyncDate; }
            set { SetPropertyValue(nameof(CloudSyncDate), ref _cloudSyncDate, value); }
        }
    }
}
