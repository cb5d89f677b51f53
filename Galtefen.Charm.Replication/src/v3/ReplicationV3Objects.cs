/*
 * Data contracts for version-3 replication: bulk-file job responses, data payload uploads and
 * their results, job lifecycle messages, and status and verification records. They are plain
 * property bags with no behavior or validation. Entity bodies travel as the string Data, tagged
 * with a ReplicatedEntityType, MasterId and MasterSeq. Results tally created, updated, deleted and
 * matched entities, the same four counts that ReplicationValidationCheckpoint keeps as totals.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Replication.Protocol.Objects;

namespace Galtefen.Charm.Replication.v3
{
    /// <summary>
    /// Each bulk-file response carries Success and Message. Only creation also returns a JobId and
    /// an UploadUrl.
    /// </summary>
    public class ReplicationV3BulkFileJobCreateResponseDto
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public Guid JobId { get; set; }
        public string UploadUrl { get; set; }
    }
    public class ReplicationV3BulkFileJobResumedResponseDto
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
    public class ReplicationV3BulkFileJobStatusResponseDto
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string StatusMessage { get; set; }
        public string State { get; set; }
        public bool JobCompleted { get; set; }
    }
    public class ReplicationV3BulkFileJobUploadCompletedResponseDto
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// One entity per item: its body as the string Data, identified by Type and MasterId, together
    /// with MasterSeq.
    /// </summary>
    public class ReplicationV3DataPayloadDto
    {
        public ReplicatedEntityType Type { get; set; }
        public int MasterSeq { get; set; }
        public int MasterId { get; set; }
        public string Data { get; set; }
    }

    public class ReplicationV3DataPutRequestDto
    {
        public bool UpdateCheckpoint { get; set; }
        public IEnumerable<ReplicationV3DataPayloadDto> Payload { get; set; }
    }

    public class ReplicationV3JobStartDto
    {
        public Guid JobGid { get; set; }
        public int TargetSequence { get; set; }
        public string ReplicationLinkId { get; set; }
        public ReplicatedEntityType? EntityFilter { get; set; }
        public string Comments { get; set; }
    }

    public class ReplicationV3JobStatusDto
    {
        public Guid JobGid { get; set; }
        public bool HasStarted { get; set; }
        public string ReplicationLinkId { get; set; }
        public bool SetCompletedIfErrored { get; set; }
    }

    public class ReplicationV3JobUpdateDto
    {
        public Guid JobGid { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// The full job record. Timestamps are nullable and stay null until set, while TimesStarted,
    /// LastSuccessfulSequence and the four entity counters are plain ints that default to 0.
    /// </summary>
    public class ReplicationV3JobDto
    {
        public Guid JobGid { get; set; }
        public string ReplicationLinkId { get; set; }
        public ReplicationV3JobState State { get; set; }
        public bool IsStoreJob { get; set; }
        public DateTime? CreatedTime { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public DateTime? LastUpdateTime { get; set; }
        public int? InitialCloudSequence { get; set; }
        public int? InitialStoreSequence { get; set; }
        public int TimesStarted { get; set; }
        public int LastSuccessfulSequence { get; set; }
        public int EntitiesCreated { get; set; }
        public int EntitiesUpdated { get; set; }
        public int EntitiesDeleted { get; set; }
        public int EntitiesMatched { get; set; }
        public bool Error { get; set; }
        public string ErrorMessage { get; set; }
        public bool Finished { get; set; }
        public ReplicatedEntityType? EntityFilter { get; set; }
        public string Comments { get; set; }
    }

    /// <summary>
    /// The sequences and ErrorMasterId are nullable, but ErrorType is not, so it always holds some
    /// value and is meaningful only together with Errored.
    /// </summary>
    public class ReplicationV3PutItemsResultDto
    {
        public int? LastSuccessfullyUpdatedSequence { get; set; }
        public bool Errored { get; set; } 
        public string ErrorMessage { get; set; }

        public int? ErrorSequence { get; set; }
        public int? ErrorMasterId { get; set; }
        public ReplicatedEntityType ErrorType { get; set; }

        public int EntitiesDeleted { get; set; }
        public int EntitiesUpdated { get; set; }
        public int EntitiesCreated { get; set; }
        public int EntitiesMatched { get; set; }
        public int WaitSeconds { get; set; }
    }

    public class ReplicationV3BulkFileIndexDto
    {
        public DateTime GeneratedDate { get; set; }
        public Guid? ComputerGid { get; set; }
        public string ApiKey { get; set; }
        public int Sequence { get; set; }
    }

    /// <summary>
    /// One side of a link: whether it is master, its Sequence and SecondarySequence, and an
    /// optional bulk-file request Gid.
    /// </summary>
    public class ReplicationV3StatusDto
    {
        public string ReplicationLinkId { get; set; }
        public bool IsMaster { get; set; }
        public int Sequence { get; set; }
        public int SecondarySequence { get; set; }
        public Guid? BulkFileRequestGid { get; set; }
    }

    /// <summary>
    /// The same Type, MasterId and MasterSeq as a data payload, without the Data body.
    /// </summary>
    public class ReplicationV3VerificationDto
    {
        public ReplicatedEntityType Type { get; set; }
        public int MasterId { get; set; }
        public int MasterSeq { get; set; }
    }
}
