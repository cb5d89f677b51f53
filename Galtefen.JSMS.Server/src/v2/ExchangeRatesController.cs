/*
 * Returns one page of tender types as mobile DTOs, with the paging inputs and a total count, read
 * inside one unit of work and sent as camel-cased JSON.
 */
using Galtefen.JSMS.Business.Interfaces.DTO.v21;
using Galtefen.JSMS.Business.Interfaces.DTO.v21.Base;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Linq;
using System.Web.Http;

namespace Galtefen.JSMS.Server.Controllers.v2
{
    public class ExchangeRatesController : ApiController
    {
        private IAppSession _appSession;

        public ExchangeRatesController(IAppSession session)
        {
            _appSession = session;
        }

        [Route("")]
        [HttpGet]
        public IHttpActionResult Get(int take = 10000, int skip = 0)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Ordering by Id before Skip and Take keeps the pages stable, so skip 20 with take
                // 10 returns the items ranked 21 to 30. ToArray runs the query before the unit of
                // work is disposed.
                var tenderTypes = uow.Query<TenderType>()
                        .ProjectAsMobileDto().OrderBy(mdto => mdto.Id)
                        .Skip(skip)
                        .Take(take)
                        .ToArray();

                // Total counts every tender type, not only the ones on this page.
                var total = uow.Query<TenderType>().Count();

                var result = new GetAllResultMDto<TenderTypeMDto>
                {
                    Take = take,
                    Skip = skip,
                    Results = tenderTypes,
                    Total = total
                };

                return Json(result, ViewHelpers.CamelCase);
            }
        }
    }
}
