/*
 * Tracks a background job that produces a downloadable data archive. Queuing returns a job id
 * through the Success or Error factory methods. Status messages then report the job's state,
 * timestamps, file location, password and status text.
 */
using System;
using Galtefen.CharmSysCloud.Dto.WebApp.Shared;

namespace Galtefen.CharmSysCloud.Dto.StoreApi.StoreData
{
    public class CloudDataZipGenJobStatusDto
    {
        public Guid Gid { get; set; }
        public CloudDataZipJobStatus Status { get; set; }
        public DateTime? QueueDateTime { get; set; }
        public DateTime? StartedDateTime { get; set; }
        public DateTime? CompletedDateTime { get; set; }
        public string FileUrl { get; set; }
        public string FilePassword { get; set; }
        public string StatusText { get; set; }
        public DateTime? LastUpdate { get; set; }
    }

    /// <summary>
    /// Queued is 0, so a status left at its default reads as Queued, and Errored is the only
    /// negative value.
    /// </summary>
    public enum CloudDataZipJobStatus
    {
        Queued     = 0,
        InProgress = 1,
        Completed  = 10,
        Errored    = -1
    }

    public class QueueCloudDataZipGenJobResults : OperationResultsDto
    {
        public Guid JobGuid { get; set; }

        public static QueueCloudDataZipGenJobResults Success(Guid jobGuid, string message = null)
        {
            // On success ErrorMessage is set to an empty string rather than null, and message may
            // be null.
            return new QueueCloudDataZipGenJobResults {Errored=false, ErrorMessage="", Message = message, JobGuid = jobGuid};
        }

        public static QueueCloudDataZipGenJobResults Error(string message)
        {
            // JobGuid is left as Guid.Empty on an error result.
            return new QueueCloudDataZipGenJobResults { Errored = true, ErrorMessage = message};
        }
    }

}
