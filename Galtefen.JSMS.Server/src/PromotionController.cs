/*
 * Returns every stored Promotion as a StorePromotionDefinitionDto on GET "promotion", behind the
 * class's authorization filter. Each promotion converts itself through
 * GetPromotionDefinitionObject inside a short-lived unit of work.
 */
using DevExpress.Xpo;
using NLog;
using Galtefen.Charm.Objects.DTO.Promotions;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model.Store.Promotions;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;

namespace Galtefen.JSMS.Server.Controllers
{

    [RoutePrefix("promotion")]
    [OwinSelfHosting.AuthorizationFilter]
    public class PromotionController : ApiController
    {

        private IAppSession _appSession;

        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public PromotionController(IAppSession session)
        {
            _appSession = session;
        }

        [Route("")]
        [HttpGet]
        public IEnumerable<StorePromotionDefinitionDto> Get()
        {

            using (var nestedUnitOfWork = _appSession.BeginUnitOfWork())
            {
                // ToList materializes the list before the using block disposes the unit of work.
                // Returning the lazy query would run it only after disposal.
                return nestedUnitOfWork.Query<Promotion>()
                    .Select(p => p.GetPromotionDefinitionObject())
                    .ToList();
            }
        }
    }
}
