/*
 * Serves paged lists of tender types and, through a nested controller, of products, as mobile DTOs
 * in camel-case JSON. Each action projects its entity query to DTOs, orders by Id, then applies
 * skip and take. Total is counted by a second query over all rows, so it ignores paging.
 */
using System.Linq;
using System.Web.Http;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Interfaces.DTO.v21;
using Galtefen.JSMS.Business.Interfaces.DTO.v21.Base;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Server.OwinSelfHosting;

namespace Galtefen.JSMS.Server.Controllers.v2
{
    [RoutePrefix("v2/tenderTypes")]
    [AuthorizationFilter]
    public class TenderTypesController: ApiController
    {
        private IAppSession _appSession;

        public TenderTypesController(IAppSession session)
        {
            _appSession = session;
        }

        [Route("")]
        [HttpGet]
        public IHttpActionResult Get(int take = 10000, int skip = 0)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Ordering by Id before Skip and Take keeps the pages stable. For example, skip 20
                // with take 10 returns the 21st to 30th tender types by Id.
                var mdtoObjects =  uow.Query<TenderType>().ProjectAsMobileDto()
                    .OrderBy(mdto => mdto.Id).Skip(skip).Take(take).ToArray();

                // This count covers every tender type regardless of skip and take, which lets a
                // client work out how many pages there are.
                var count = uow.Query<TenderType>().Count();

                var result = new GetAllResultMDto<TenderTypeMDto>
                {
                    Take = take,
                    Skip = skip,
                    Results = mdtoObjects,
                    Total = count
                };

                return Json(result, ViewHelpers.CamelCase);
            }
        }

        /// <summary>
        /// Although nested inside TenderTypesController, this class has its own v2/products route
        /// prefix and authorization filter.
        /// </summary>
        [RoutePrefix("v2/products")]
        [AuthorizationFilter]
        public class ProductsController : ApiController
        {
            private IAppSession _appSession;

            public ProductsController(IAppSession session)
            {
                _appSession = session;
            }

            [Route("")]
            [HttpGet]
            public IHttpActionResult Get(int take = 10000, int skip = 0)
            {
                using (var uow = _appSession.BeginUnitOfWork())
                {
                    // Uses the same paging as the tender type list, with defaults of take 10000
                    // and skip 0.
                    var mdtoObjects = uow.Query<Product>().ProjectAsMobileDto().OrderBy(mdto => mdto.Id).Skip(skip).Take(take).ToArray();

                    var count = uow.Query<Product>().Count();

                    var result = new GetAllResultMDto<ProductMDto>
                    {
                        Take = take,
                        Skip = skip,
                        Results = mdtoObjects,
                        Total = count
                    };

                    return Json(result, ViewHelpers.CamelCase);
                }
            }
        }
    }
}
