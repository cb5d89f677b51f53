/*
 * Asynchronous queue for fiscal work: receipt and generation requests are enqueued, each returning
 * a queue result, and a job's progress is later polled by its Guid through GetStatus.
 */
using System;
using System.Threading.Tasks;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Jobs;

namespace Galtefen.JSMS.Business.FiscalDocuments.QueueingService
{
    public interface IFiscalDocumentGeneratingQueueService
    {
        Task<FiscalDocumentGenerationJobQueueResult> QueueReceiptJob(FiscalDocumentReceiptRequestParameters receiptJobParameters);

        Task<FiscalDocumentGenerationJobQueueResult> QueueJob(FiscalDocumentGenerationRequestParameters jobParameters);

        Task<FiscalDocumentGenerationJobStatus> GetStatus(Guid jobGid);
    }
}
