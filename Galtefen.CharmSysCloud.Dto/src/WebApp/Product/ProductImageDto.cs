/*
 * Stored metadata for a product image, plus an upload request that carries the raw bytes with the
 * product Gid, the sequence and an image type code.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Product
{
    public class ProductImageDto : DataObjectDto
    {
        public int Sequence { get; set; }

        public int ImageTypeId { get; set; }

        public int Height { get; set; }

        public int Width { get; set; }

        public string ContentType { get; set; }

        public string ImageMd5 { get; set; }

        public string ImageETag { get; set; }

        public string ImageFileName { get; set; }

        public string Url { get; set; }

        public DateTime? UploadDate { get; set; }
    }

    public class ProductImageUploadRequest
    {
        public Guid ProductGid { get; set; }

        public int Sequence { get; set; }

        /// <summary>
        /// The upload names the image type by code, whereas ProductImageDto uses ImageTypeId.
        /// </summary>
        public string ImageTypeCode { get; set; }

        public byte[] ImageData { get; set; }
    }
}
