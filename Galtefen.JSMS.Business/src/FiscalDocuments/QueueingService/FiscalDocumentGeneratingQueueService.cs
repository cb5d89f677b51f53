/*
 * QueueJob and QueueReceiptJob wrap their call in a closure and hand it to Queue. Queue registers
 * a status under a new Guid, starts a background task and returns at once with that Guid. The task
 * waits on _oneAtATime, resolves a service from the kernel and writes into the same status object
 * that GetStatus returns. A caller therefore polls by Guid until IsCompleted is true. Every public
 * method returns an already completed Task.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Ninject;
using NLog;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Jobs;

namespace Galtefen.JSMS.Business.FiscalDocuments.QueueingService
{
    /// <summary>
    /// Runs fiscal document jobs on this machine, one at a time and in the order queued (a fiscal
    /// printer or service takes one document at a time). Each job runs through the fiscal document
    /// generating service of the current settings; its status shows the service's progress text
    /// and, once completed, the results (an exception becomes an errored result).
    /// </summary>
    public class FiscalDocumentGeneratingQueueService : IFiscalDocumentGeneratingQueueService
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private readonly IKernel _kernel;
        /// <summary>
        /// Callers get the same status instance the task updates, so a polled object changes in
        /// place: "Queued", then "Processing", then any text the service sets on it.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, FiscalDocumentGenerationJobStatus> _jobs = new ConcurrentDictionary<Guid, FiscalDocumentGenerationJobStatus>();
        private readonly SemaphoreSlim _oneAtATime = new SemaphoreSlim(1, 1);

        public FiscalDocumentGeneratingQueueService(IKernel kernel)
        {
            _kernel = kernel;
        }

        public Task<FiscalDocumentGenerationJobQueueResult> QueueJob(FiscalDocumentGenerationRequestParameters jobParameters)
        {
            return Task.FromResult(Queue((service, status) => service.GenerateFiscalDocumentForInvoice(jobParameters, status)));
        }

        public Task<FiscalDocumentGenerationJobQueueResult> QueueReceiptJob(FiscalDocumentReceiptRequestParameters receiptJobParameters)
        {
            return Task.FromResult(Queue((service, status) => service.GenerateReceiptForInvoice(receiptJobParameters, status)));
        }

        public Task<FiscalDocumentGenerationJobStatus> GetStatus(Guid jobGid)
        {
            // An unknown Guid leaves status null, so the caller gets null rather than an
            // exception.
            _jobs.TryGetValue(jobGid, out var status);
            return Task.FromResult(status);
        }

        private FiscalDocumentGenerationJobQueueResult Queue(Func<IFiscalDocumentGeneratingService, FiscalDocumentGenerationStatus, FiscalJobResults> job)
        {
            var jobGid = Guid.NewGuid();
            var status = new FiscalDocumentGenerationJobStatus
            {
                Status = new FiscalDocumentGenerationStatus { StatusText = "Queued" }
            };
            // Stored before the task starts, so a GetStatus right after Queue returns already
            // finds the job as "Queued".
            _jobs[jobGid] = status;

            Task.Run(async () =>
            {
                await _oneAtATime.WaitAsync().ConfigureAwait(false);
                try
                {
                    status.Status.StatusText = "Processing";
                    // Resolved inside the semaphore, once per job, so each job uses what the
                    // kernel resolves when the job starts, not when it was queued.
                    var service = _kernel.Get<IFiscalDocumentGeneratingService>();
                    status.Results = job(service, status.Status);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex, "Fiscal document job {0} failed", jobGid);
                    status.Results = FiscalJobResults.Error(ex.Message);
                }
                finally
                {
                    // Set in finally, so pollers see completion after a failure as well. The
                    // Release keeps a failing job from blocking the ones waiting behind it.
                    status.IsCompleted = true;
                    _oneAtATime.Release();
                }
            });

            return new FiscalDocumentGenerationJobQueueResult { Queued = true, JobGid = jobGid };
        }
    }
}
