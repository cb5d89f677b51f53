/*
 * Answers GET on the "fiscalDocumentConfig" route, behind the authorization filter, with the
 * fiscal document generation configuration read from the injected generating service.
 */
using System.Threading.Tasks;
using System.Web.Http;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Server.OwinSelfHosting;

namespace Galtefen.JSMS.Server.Controllers
{
    [RoutePrefix("fiscalDocumentConfig")]
    [AuthorizationFilter]
    public class FiscalDocumentConfigController : ApiController
    {
        private IFiscalDocumentGeneratingService _genSvc;
        public FiscalDocumentConfigController(IFiscalDocumentGeneratingService genSvc)
        {
            _genSvc = genSvc;
        }

        [Route("")]
        [HttpGet]
        public async Task<FiscalDocumentGenerationServiceConfig> Get()
        {
            // Awaits the service's task and returns its configuration unchanged.
            return await _genSvc.GetConfig();
        }
    }
}
