using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.ProductLocations
{
    public class DefaultLocationService : IDefaultLocationService
    {
        /// <summary>
        /// Returns the default location for the given type, preferring the vendor's default
        /// </summary>
        /// <param name="type"></param>
        /// <param name="vendor"></param>
        /// <param name="session"></param>
        /// <returns></returns>
        public ProductLocation GetDefaultLocationFor(DefaultLocationType type, ProductVendor vendor, Session session)
        {
            // The vendor-specific default comes first; without a vendor or a match, any default of
            // that type is used.
            ProductLocation ret = null;
            if (vendor != null)
            {
                ret = session.Query<ProductLocationDefault>().Where(d => d.type == type && d.vendor.id == vendor.id)
                    .Select(d => d.location).FirstOrDefault();
            }
            if (ret == null) // just use anything
            {
                ret = session.Query<ProductLocationDefault>().Where(d => d.type == type ).Select(d => d.location).FirstOrDefault();
            }
            return ret;
        }

        public ProductLocation GetDefaultLocationForPurchaseOrder(Session session)
        {
            // Falls back to a location described "SAFE", ignoring case, when no purchase order
            // receipt default exists; it may still return null.
            var ret = GetDefaultLocationFor(DefaultLocationType.PurchaseOrderReceipt, null, session);
            if (ret == null)
            {
                ret = session.Query<ProductLocation>().FirstOrDefault(l => l.description.ToUpper() == "SAFE"); // defaulting to safe when we have no defaults
            }
            return ret;
        }
    }
}
