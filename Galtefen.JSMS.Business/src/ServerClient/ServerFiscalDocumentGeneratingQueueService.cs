/*
 * Sends fiscal document generation jobs and status queries to the server's
 * fiscalDocumentGeneratingQueueService REST resource, with the base class supplying the
 * connection, credentials and JSON handling. Invoice jobs and receipt jobs are queued by separate
 * POSTs that return the same result type, and GetStatus looks a job up by its Guid.
 */
using System;
using System.Threading.Tasks;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Jobs;
using Galtefen.JSMS.Business.FiscalDocuments.QueueingService;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.Charm.Configuration;

namespace Galtefen.JSMS.Business.ServerClient {
    /// <summary>
    /// La cola está en el server : fiscalDocumentGeneratingQueueService
    /// </summary>
    public class ServerFiscalDocumentGeneratingQueueService : ServerRestInterface, IFiscalDocumentGeneratingQueueService {
        public ServerFiscalDocumentGeneratingQueueService(ICharmConfigurationService config, IAppSession appSession) : base(config, appSession) {
        }

        public async Task<FiscalDocumentGenerationJobStatus> GetStatus(Guid jobGid) {
            // The Guid is written into the path in its default hyphenated form, so the server
            // receives it as a path segment rather than in a query string or body.
            return await Get<FiscalDocumentGenerationJobStatus>($"fiscalDocumentGeneratingQueueService/{jobGid}");
        }

        public async Task<FiscalDocumentGenerationJobQueueResult> QueueJob(FiscalDocumentGenerationRequestParameters jobParameters) {
            return await PostAndReceive<FiscalDocumentGenerationJobQueueResult>("fiscalDocumentGeneratingQueueService", jobParameters);
        }

        public async Task<FiscalDocumentGenerationJobQueueResult> QueueReceiptJob(FiscalDocumentReceiptRequestParameters receiptJobParameters) {
            // Receipt jobs use the /receipt subpath of the same resource and are answered with the
            // same queue result type as QueueJob.
            return await PostAndReceive<FiscalDocumentGenerationJobQueueResult>("fiscalDocumentGeneratingQueueService/receipt", receiptJobParameters);
        }
    }
}
