/*
 * Pushes a product's web quantity to the remote service through the service and ticket supplied by
 * the Replicator base. Insert and update both call updateProductQty with the item's gid and
 * webQuantity and return its bool result, so only the quantity is sent, not the full product.
 * Delete throws NotSupportedException.
 */
using NLog;
using System;
using DevExpress.Xpo;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Mappers.DTO.v11;

namespace Galtefen.JSMS.Business.Services.Replication.Replicators
{
    public class ProductWebQuantityReplicator : Replicator<ProductWebQuantity>
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public ProductWebQuantityReplicator(AppSession sess)
            : base(sess)
        {

        }

        public override bool replicateInsert(ProductWebQuantity itemToReplicate)
        {
            return service.updateProductQty(ticket, itemToReplicate.gid, itemToReplicate.webQuantity);
        }

        public override bool replicateUpdate(ProductWebQuantity itemToReplicate)
        {
            return service.updateProductQty(ticket, itemToReplicate.gid, itemToReplicate.webQuantity);
        }

        public override void replicateDelete(Guid itemGuid)
        {
            throw new NotSupportedException();
        }
    }
}
