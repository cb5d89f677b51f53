/*
 * Keeps a product image as raw bytes that load only when first read, and shows them as a
 * System.Drawing Image. The setter always re-encodes the image as PNG. Other methods convert the
 * bytes to another format or to a stream. imageMD5 hashes the stored bytes, and UpdateCloudMD5
 * saves that hash in cloudMD5. cloudPath puts the hash in the cloud path, so cloudMD5 must be
 * refreshed after the bytes change. validate adds an error when no image type is set.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductImage : BaseBO
    {
        [Association("ProductProductImages")]
        public Product product {
            get { return _product; }
            set { SetPropertyValue<Product>("product", ref _product, value); }
        }

        public ProductImage(Session xpoSession)
            : base(xpoSession)
        {
        }

        [NonPersistent]
        public Image image { 
            // Returns null when there is no data or when the bytes cannot be decoded, because the
            // catch swallows any decoding error.
            get
            {
                if (imageData != null)
                {
                    try
                    {
                        Image img = null;
                        using (var ms = new MemoryStream(imageData))
                        {
                            using (var image = Image.FromStream(ms))
                            {
                                // Image.FromStream needs its stream to stay open, so the image is
                                // cloned before both the stream and the first image are disposed.
                                img = (Image)image.Clone();
                            }
                        }
                        return img;
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }
                return null;
            }
            set
            {
                using (MemoryStream m = new MemoryStream())
                {
                    // value must not be null, since Save is called on it; any format in is stored
                    // as PNG bytes.
                    value.Save(m, ImageFormat.Png);
                    this.imageData = m.ToArray();
                }
            }
        }

        /// <summary>
        /// Decodes the same way as the image getter, but a decoding error is not caught here and
        /// reaches the caller.
        /// </summary>
        public static Image ImageDataToImage(byte[] imageDataBytes)
        {
            if (imageDataBytes != null)
            {
                Image img = null;
                using (var ms = new MemoryStream(imageDataBytes))
                {
                    using (var image = Image.FromStream(ms))
                    {
                        img = (Image)image.Clone();
                    }
                }
                return img;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Delayed loads the bytes from the "image" column only when this property is first read,
        /// not with the rest of the object.
        /// </summary>
        [Persistent("image"), Delayed, ]
        public Byte[] imageData
        {
            get
            {

                return GetDelayedPropertyValue<byte[]>("imageData");
            }
            set
            {

                SetDelayedPropertyValue("imageData", value);
            }
        }

        public byte[] imageAsByteArray(ImageFormat format)
        {
            ImageConverter converter = new ImageConverter();
            // ImageConverter decodes the stored bytes; if the result is not an Image, the method
            // returns null.
            var image = converter.ConvertFrom(this.imageData) as Image;
            if (image == null)
            {
                return null;
            }
            MemoryStream stream = new MemoryStream();
            image.Save(stream, format);
            image.Dispose();
            stream.Position = 0;

            return stream.ToArray();
        }

        /// <summary>
        /// The stream wraps the stored array directly; it is not a copy.
        /// </summary>
        public Stream imageDataAsStream()
        {
            return new MemoryStream(this.imageData);
        }

        public string imageMD5()
        {
            if (this.imageData == null)
            {
                return "";
            }
            // Both null and empty data give an empty string instead of a hash, so imageless
            // records store "" as cloudMD5.
            if (this.imageData.Length == 0)
            {
                return "";
            }

            var md5Hasher = System.Security.Cryptography.MD5.Create();
            var hashedBytes = md5Hasher.ComputeHash(this.imageData);
            // The 16-byte MD5 becomes a 24-character Base64 string, which may contain '/' and '+'.
            return Convert.ToBase64String(hashedBytes);
        }

        public ProductImageType type
        {
            get { return _type; }
            set { SetPropertyValue("type", ref _type, value); }
        }

        public DateTime? cloudSyncTime
        {
            get { return _cloudSyncTime; }
            set { SetPropertyValue("cloudSyncTime", ref _cloudSyncTime, value); }
        }
        private ProductImageType _type;
        private DateTime? _cloudSyncTime;
        private Product _product;
        private string _cloudMD5;
        public string cloudMD5
        {
            get { return _cloudMD5; }
            set { SetPropertyValue("cloudMD5", ref _cloudMD5, value); }
        }

        public string cloudPath()
        {
            // For example, type id 3 gives "3/<short product gid>_<cloudMD5>.png"; both type and
            // product must be set, or this throws.
            return string.Format("{0}/{1}_{2}.png", type.id, Helpers.Framework.ShortGuid.Encode(product.Gid), cloudMD5);
        }

        public void UpdateCloudMD5()
        {
            this.cloudMD5 = imageMD5();
        }

        public override bool validate()
        {
            // The base checks run first and fill errors, and their result is ignored. The object
            // is valid only if no error at all was recorded.
            base.validate();
            if (this.type == null)
            {
                errors.Add("TP", "Product Image's Type is not set");
            }
            return !errors.Any();
        }
    }
}
