/*
 * Sends product vendors to the partner's web interface service. Both insert and update map the
 * vendor to a v11 DTO and call UpdateVendor with the current ticket. The service's boolean result
 * is returned, so the base loop can record success or an export error.
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using NLog;

namespace Galtefen.JSMS.Business.Services.Replication.Replicators
{
    public class ProductVendorReplicator : Replicator<ProductVendor>
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public ProductVendorReplicator(AppSession sess) : base(sess) { }

        
        public override bool replicateInsert(ProductVendor itemToReplicate)
        {
            return service.UpdateVendor(ticket, Mappers.DTO.v11.DTOMapper.asDTO(itemToReplicate));
        }

        public override bool replicateUpdate(ProductVendor itemToReplicate)
        {
            return service.UpdateVendor(ticket, Mappers.DTO.v11.DTOMapper.asDTO(itemToReplicate));
        }
        
    }
}
