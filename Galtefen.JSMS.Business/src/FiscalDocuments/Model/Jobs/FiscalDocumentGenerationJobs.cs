using System;

namespace Galtefen.JSMS.Business.FiscalDocuments.Model.Jobs
{
    /// <summary>
    /// The answer to queueing a generation: whether it was queued, and the job to ask about.
    /// </summary>
    public class FiscalDocumentGenerationJobQueueResult
    {
        public bool Queued { get; set; }
        public Guid JobGid { get; set; }
    }

    /// <summary>
    /// Where a queued generation stands: its progress, and once completed its results.
    /// </summary>
    public class FiscalDocumentGenerationJobStatus
    {
        public FiscalDocumentGenerationStatus Status { get; set; }
        public bool IsCompleted { get; set; }
        public FiscalJobResults Results { get; set; }
    }
}
