/*
 * Holds a product id and product location id pair as a non-persistent XPO object tied to a
 * session.
 */
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.DataAccess
{
    [NonPersistent]
    public class ProductProductLocation : XPLiteObject
    {
        public ProductProductLocation(Session s) : base(s)
        {
        }

        public int productId { get; set; }
        public int productLocationId { get; set; }
    }
}
