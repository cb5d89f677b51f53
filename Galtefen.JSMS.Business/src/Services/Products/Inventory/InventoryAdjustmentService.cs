/*
 * Loads the current on-hand quantity for every product and location pair into a dictionary keyed
 * by InventoryKey, which compares keys by product id and location id together.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using NLog;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.JSMS.Business.Model.Replication.v3;
using Galtefen.JSMS.Business.Services.Analytics;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Collections.Generic;
using System.Linq;
using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.Services.Framework.SystemValues;

namespace Galtefen.JSMS.Business.Services.Products.Inventory
{
    public class InventoryKey
    {
        public int ProductId { get; }
        public int ProductLocationId { get; }

        public InventoryKey(int productId, int productLocationId)
        {
            ProductId = productId;
            ProductLocationId = productLocationId;
        }

        public override bool Equals(object obj)
        {
            if(!(obj is InventoryKey other))
                return false;

            return other.ProductId == this.ProductId && other.ProductLocationId == this.ProductLocationId;
        }

        public override int GetHashCode()
        {
            // With XOR, (1, 2) and (2, 1) share hash 3. Equals still tells them apart, so the only
            // cost is a collision.
            return this.ProductId ^ this.ProductLocationId;
        }
    }

    public class InventoryAdjustmentService
    {
        private readonly IDataLayer _dataLayer;

        public InventoryAdjustmentService(IDataLayer dataLayer)
        {
            _dataLayer = dataLayer;
        }

        public IDictionary<InventoryKey, int> GetQtyOnHandSnapshot()
        {
            using (var uow = new UnitOfWork(_dataLayer))
            {
                // ToDictionary reads every row before the unit of work is disposed, and it throws
                // if two rows share the same product and location.
                return uow.Query<Model.CurrentProductInventory>().ToDictionary(d => new InventoryKey(d.product.id, d.productLocation.id), d => d.qtyOnHand);
            }
        }
    }
}
