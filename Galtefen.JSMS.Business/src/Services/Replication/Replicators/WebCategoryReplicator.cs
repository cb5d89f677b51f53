/*
 * Sends web categories to the partner's web interface service. Inserts and updates alike map the
 * category to a v11 DTO and call UpdateWebCategory with the ticket, so one service call covers
 * both cases and its boolean result decides success.
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using NLog;

namespace Galtefen.JSMS.Business.Services.Replication.Replicators
{
    public class WebCategoryReplicator : Replicator<WebCategory>
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public WebCategoryReplicator(AppSession sess) : base(sess) { }

        
        public override bool replicateInsert(WebCategory itemToReplicate)
        {
            return service.UpdateWebCategory(ticket, Mappers.DTO.v11.DTOMapper.asDTO(itemToReplicate));
        }

        public override bool replicateUpdate(WebCategory itemToReplicate)
        {
            return service.UpdateWebCategory(ticket, Mappers.DTO.v11.DTOMapper.asDTO(itemToReplicate));
        }

    }
}
