/*
 * Bulk-file job status reply: success and message, plus the job's state text, a status message and
 * a completion flag.
 */
namespace Galtefen.Charm.Objects.Replication
{
    public class ReplicationV3BulkFileJobStatusResponseDto
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string StatusMessage { get; set; }
        public string State { get; set; }
        public bool JobCompleted { get; set; }
    }
}
