/*
 * Puts the fiscal document generating queue service on HTTP by implementing that interface and
 * passing each call to an injected instance of it. GET with a job GUID returns that job's status.
 * POST to the root queues a generation job, and POST to "receipt" queues a receipt job. Results
 * pass back unchanged, and the controller keeps no state beyond the service reference.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Jobs;
using Galtefen.JSMS.Business.FiscalDocuments.QueueingService;
using Galtefen.JSMS.Server.OwinSelfHosting;

namespace Galtefen.JSMS.Server.Controllers
{
    [RoutePrefix("fiscalDocumentGeneratingQueueService")]
    [AuthorizationFilter]
    public class FiscalDocumentGeneratingQueueServiceController : ApiController, IFiscalDocumentGeneratingQueueService
    {
        private IFiscalDocumentGeneratingQueueService _svc;
        public FiscalDocumentGeneratingQueueServiceController(IFiscalDocumentGeneratingQueueService svc)
        {
            _svc = svc;
        }

        [HttpGet]
        [Route("{jobGid:guid}")]
        public async Task<FiscalDocumentGenerationJobStatus> GetStatus(Guid jobGid)
        {
            return await _svc.GetStatus(jobGid);
        }
        
        [HttpPost]
        [Route("")]
        public async Task<FiscalDocumentGenerationJobQueueResult> QueueJob(
            FiscalDocumentGenerationRequestParameters jobParameters)
        {
            return await _svc.QueueJob(jobParameters);
        }

        /// <summary>
        /// Receipt jobs take their own parameter type and are sent to the service's
        /// receipt-specific queue method.
        /// </summary>
        [HttpPost]
        [Route("receipt")]
        public async Task<FiscalDocumentGenerationJobQueueResult> QueueReceiptJob(
            FiscalDocumentReceiptRequestParameters receiptJobParameters)
        {
            return await _svc.QueueReceiptJob(receiptJobParameters);
        }

    }
}
