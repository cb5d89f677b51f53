namespace Galtefen.JSMS.Business.Model
{
    public partial class Product
    {
        /// <summary>
        /// The product image types (ProductImageType ids): the main image and the iPad catalogue's
        /// small and large images.
        /// </summary>
        public enum ImageSize
        {
            Main = 1,
            IpadSmall = 2,
            IpadLarge = 3
        }
    }
}
