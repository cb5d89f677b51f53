/*
 * Sends products to the remote web service through the Replicator<Product> base, which supplies
 * service and ticket. Deletes are not supported and throw NotSupportedException.
 */
using NLog;
using System;
using DevExpress.Xpo;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Mappers.DTO.v11;

namespace Galtefen.JSMS.Business.Services.Replication.Replicators
{
    public class ProductReplicator : Replicator<Product>
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public ProductReplicator(AppSession sess) :base(sess)
        {
          
        }

        /// <summary>
        /// Inserts and updates take the same path: the product is converted with asDTO and passed
        /// to UpdateProduct, whose bool result is returned.
        /// </summary>
        public override bool replicateInsert(Product itemToReplicate)
        {
            return service.UpdateProduct(ticket, itemToReplicate.asDTO());
        }

        public override bool replicateUpdate(Product itemToReplicate)
        {
            return service.UpdateProduct(ticket, itemToReplicate.asDTO());
        }

        public override void replicateDelete(Guid itemGuid)
        {
            throw new NotSupportedException();
        }
    }
}
