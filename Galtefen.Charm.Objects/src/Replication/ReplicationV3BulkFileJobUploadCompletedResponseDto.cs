/*
 * Reply when a bulk-file job upload completes: a success flag and message.
 */
namespace Galtefen.Charm.Objects.Replication
{
    public class ReplicationV3BulkFileJobUploadCompletedResponseDto
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
