/*
 * Reply to a bulk-file job creation: a success flag and message, the job id and an upload URL.
 */
using System;

namespace Galtefen.Charm.Objects.Replication
{
    public class ReplicationV3BulkFileJobCreateResponseDto
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public Guid JobId { get; set; }
        public string UploadUrl { get; set; }
    }
}
