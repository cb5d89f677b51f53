/*
 * Two unpersisted holders pair a quantity with either a product or a product location, and the
 * product holder also carries an error flag.
 */
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Business.Model;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductMove
    {
        public Product prd { get; set; }
        public int qty { get; set; }

        public bool qtyError { get; set; }

        public ProductMove(Product prod, int q)
        {
            this.prd = prod;
            this.qty = q;
            // The flag starts cleared; nothing shown here ever sets it to true.
            this.qtyError = false;
        }
    }

    public class LocationProductMove
    {
        public ProductLocation location { get; set; }
        public int qty { get; set; }

        public LocationProductMove(ProductLocation loc, int q)
        {
            this.location = loc;
            this.qty = q;
        }
    }
}
