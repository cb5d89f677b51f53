/*
 * Reply to resuming a bulk-file job: a success flag and message.
 */
namespace Galtefen.Charm.Objects.Replication
{
    public class ReplicationV3BulkFileJobResumedResponseDto
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
