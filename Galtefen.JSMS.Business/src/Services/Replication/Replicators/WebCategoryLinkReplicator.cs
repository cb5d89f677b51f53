/*
 * Replicator for web category product links. Both insert and update return false, so
 * replicateItems records each link it is given as an export error with "Service method returned
 * false".
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using NLog;

namespace Galtefen.JSMS.Business.Services.Replication.Replicators
{
    public class WebCategoryLinkReplicator : Replicator<Model.Web.WebCategoryProductLink>
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public WebCategoryLinkReplicator(AppSession sess) : base(sess) { }
    
        public override bool replicateInsert(Model.Web.WebCategoryProductLink itemToReplicate)
        {
            return false;
        }


        public override bool replicateUpdate(Model.Web.WebCategoryProductLink itemToReplicate)
        {
            return false;
        }
    }
}
