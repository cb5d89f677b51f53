/*
 * Links a product to one of its web images, holding thumbnail and main SharedImage references and
 * an ImageNumber. The Prop constants hold the property names passed to SetPropertyValue, so the
 * change notifications name the right property.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.Web
{
    public class ProductWebImage : BaseDO
    {
        #region Thumbnail properties

        public const string PropThumbnailImage = "ThumbnailImage";
        private SharedImage _thumbnailSharedImage;
        [PersistentAttribute("thumbnailImageId")]
        public SharedImage ThumbnailImage
        {
            get { return _thumbnailSharedImage; }
            set { SetPropertyValue(PropThumbnailImage, ref _thumbnailSharedImage, value); }
        }

        public const string PropMainImage = "MainImage";
        private SharedImage _mainImage;
        [PersistentAttribute("mainImageId")]
        public SharedImage MainImage
        {
            get { return _mainImage; }
            set { SetPropertyValue(PropMainImage, ref _mainImage, value); }
        }
        #endregion

        #region Product Property

        public const string PropProduct = "Product";
        private Product _product;
        /// <summary>
        /// XPO pairs this reference with whichever collection declares the same ProductWebImages
        /// association name.
        /// </summary>
        [PersistentAttribute("productId")]
        [Association("ProductWebImages")]
        public Product Product
        {
            get { return _product; }
            set { SetPropertyValue(PropProduct, ref _product, value); }
        }
        #endregion

        #region ImageNumber Property
        public const string PropImageNumber = "ImageNumber";
        private int _imageNumber;

        /// <summary>
        /// A plain int with no range or uniqueness check in this class.
        /// </summary>
        public int ImageNumber
        {
            get { return _imageNumber; }
            set { SetPropertyValue(PropImageNumber, ref _imageNumber, value); }
        }
        #endregion


        public ProductWebImage(Session session) : base(session) { }
    }
}
