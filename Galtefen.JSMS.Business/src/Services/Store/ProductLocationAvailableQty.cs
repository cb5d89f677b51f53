/*
 * Pairs a product location with an available quantity in two private fields.
 */
namespace Galtefen.JSMS.Business.Services.Store
{
    using Galtefen.JSMS.Business.Model;

    public class ProductLocationAvailableQty
    {
        private ProductLocation location;
        private int qtyAvailable;

        public ProductLocationAvailableQty()
        {
        }
    }
}
