using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.ProductLocations
{
    /// <summary>
    /// The default product location for a purpose (purchase-order receipt ...), the vendor's first.
    /// </summary>
    public interface IDefaultLocationService
    {
        ProductLocation GetDefaultLocationFor(DefaultLocationType type, ProductVendor vendor, Session session);
        ProductLocation GetDefaultLocationForPurchaseOrder(Session session);
    }
}
