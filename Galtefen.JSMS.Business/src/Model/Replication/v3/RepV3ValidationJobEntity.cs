/*
 * Tracks the persisted progress of one entity type within a replication validation job. It stores
 * a checkpoint, start and end times and sequences, counts of matched, created, updated, deleted
 * and total entities, and error tracking fields. Each row belongs to a RepV3ValidationJob through
 * the "RepV3ValidationJobState-Entities" association, stored in JobId. AsDto and UpdateFromDto
 * carry the same sixteen state fields to and from RepV3ValidationEntityStateDto. AsCharmObject
 * builds the DTO used for replication, adding this row's id and its job's id.
 */
using System;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.System;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3.FullValidation;

namespace Galtefen.JSMS.Business.Model.Replication.v3;

public class RepV3ValidationJobEntity : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreRepV3ValidationJobEntityDto>, IRepV3EntityReplicatedToSlave
{
    public RepV3ValidationJobEntity(Session s) : base(s)
    {
    }

    /// <summary>
    /// Job is the single-object end of the job's entity collection; AsCharmObject reads Job.id, so
    /// Job must be set before that call.
    /// </summary>
    private RepV3ValidationJob _job;
    [Persistent("JobId")]
    [Association("RepV3ValidationJobState-Entities")]
    public RepV3ValidationJob Job
    {
        get => _job;
        set => SetPropertyValue<RepV3ValidationJob>(nameof(Job), ref _job, value);
    }

    /// <summary>
    /// EntityType and EntityTypeName are stored independently; every mapping copies both, and
    /// nothing here keeps them consistent with each other.
    /// </summary>
    private ReplicatedEntityType _entityType;
    
    public ReplicatedEntityType EntityType
    {
        get => _entityType;
        set => SetPropertyValue<ReplicatedEntityType>(nameof(EntityType), ref _entityType, value);
    }

    private int _checkpoint;
    public int Checkpoint
    {
        get => _checkpoint;
        set => SetPropertyValue(nameof(Checkpoint), ref _checkpoint, value);
    }

    private string _entityTypeName;
    public string EntityTypeName
    {
        get => _entityTypeName;
        set => SetPropertyValue(nameof(EntityTypeName), ref _entityTypeName, value);
    }

    /// <summary>
    /// StartedAt, StartSequence, EndedAt and EndSequence are nullable, so null means that point has
    /// not been recorded.
    /// </summary>
    private DateTime? _startedAt;
    public DateTime? StartedAt
    {
        get => _startedAt;
        set => SetPropertyValue(nameof(StartedAt), ref _startedAt, value);
    }

    private int? _startSequence;
    public int? StartSequence
    {
        get => _startSequence;
        set => SetPropertyValue(nameof(StartSequence), ref _startSequence, value);
    }

    private DateTime? _endedAt;
    public DateTime? EndedAt
    {
        get => _endedAt;
        set => SetPropertyValue(nameof(EndedAt), ref _endedAt, value);
    }

    private int? _endSequence;
    public int? EndSequence
    {
        get => _endSequence;
        set => SetPropertyValue(nameof(EndSequence), ref _endSequence, value);
    }

    /// <summary>
    /// The counters are plain ints written by callers or by UpdateFromDto; no logic in this class
    /// increments them or checks them against TotalEntities.
    /// </summary>
    private int _matched;
    public int Matched
    {
        get => _matched;
        set => SetPropertyValue(nameof(Matched), ref _matched, value);
    }

    private int _created;
    public int Created
    {
        get => _created;
        set => SetPropertyValue(nameof(Created), ref _created, value);
    }

    private int _updated;
    public int Updated
    {
        get => _updated;
        set => SetPropertyValue(nameof(Updated), ref _updated, value);
    }

    private int _deleted;
    public int Deleted
    {
        get => _deleted;
        set => SetPropertyValue(nameof(Deleted), ref _deleted, value);
    }

    private int _totalEntities;
    
    public int TotalEntities 
    {
        get => _totalEntities;
        set => SetPropertyValue(nameof(TotalEntities), ref _totalEntities, value);
    }
    
    /// <summary>
    /// FirstErroredAt, LastErroredAt, ConsecutiveErrors and ErrorMessage are only stored and copied
    /// here; nothing in this class resets or advances them.
    /// </summary>
    private DateTime? _firstErroredAt;
    public DateTime? FirstErroredAt
    {
        get => _firstErroredAt;
        set => SetPropertyValue(nameof(FirstErroredAt), ref _firstErroredAt, value);
    }

    private DateTime? _lastErroredAt;
    public DateTime? LastErroredAt
    {
        get => _lastErroredAt;
        set => SetPropertyValue(nameof(LastErroredAt), ref _lastErroredAt, value);
    }
    private int _consecutiveErrors;
    public int ConsecutiveErrors
    {
        get => _consecutiveErrors;
        set => SetPropertyValue(nameof(ConsecutiveErrors), ref _consecutiveErrors, value);
    }
    
    private string _errorMessage;
    public string ErrorMessage
    {
        get => _errorMessage;
        set => SetPropertyValue(nameof(ErrorMessage), ref _errorMessage, value);
    }

    /// <summary>
    /// Copies the sixteen state fields plus this row's id into a new DTO. A DTO made here and
    /// passed back to UpdateFromDto restores the same values.
    /// </summary>
    public RepV3ValidationEntityStateDto AsDto()
    {
        return new RepV3ValidationEntityStateDto()
        {
            Checkpoint = this.Checkpoint,
            Created = this.Created,
            Deleted = this.Deleted,
            Matched = this.Matched,
            Updated = this.Updated,
            EntityType = this.EntityType,
            EntityTypeName = this.EntityTypeName,
            FirstErroredAt = this.FirstErroredAt,
            LastErroredAt = this.LastErroredAt,
            ConsecutiveErrors = this.ConsecutiveErrors,
            StartedAt = this.StartedAt,
            StartSequence = this.StartSequence,
            EndSequence = this.EndSequence,
            EndedAt = this.EndedAt,
            ErrorMessage = this.ErrorMessage,
            TotalEntities = this.TotalEntities,
            Id = this.id
        };
    }

    /// <summary>
    /// Overwrites the same sixteen fields through their setters but leaves the id and Job
    /// untouched. A DTO from another row therefore changes this row's state without moving it to a
    /// different job. Unchanged values cause no modification.
    /// </summary>
    public void UpdateFromDto(RepV3ValidationEntityStateDto state)
    {
        Checkpoint = state.Checkpoint;
        Created = state.Created;
        Deleted = state.Deleted;
        Matched = state.Matched;
        Updated = state.Updated;
        EntityType = state.EntityType;
        EntityTypeName = state.EntityTypeName;
        FirstErroredAt = state.FirstErroredAt;
        LastErroredAt = state.LastErroredAt;
        ConsecutiveErrors = state.ConsecutiveErrors;
        StartedAt = state.StartedAt;
        StartSequence = state.StartSequence;
        EndSequence = state.EndSequence;
        EndedAt = state.EndedAt;
        ErrorMessage = state.ErrorMessage;
        TotalEntities = state.TotalEntities;
    }

    /// <summary>
    /// Explicit implementation for the non-generic interface; it returns the same typed DTO as the
    /// public method, as object.
    /// </summary>
    object IRepV3EntityReplicatedToSlave.AsCharmObject()
    {
        return AsCharmObject();
    }

    /// <summary>
    /// MasterId carries this row's id and JobMasterId its job's id. A Job left null throws
    /// NullReferenceException here.
    /// </summary>
    public StoreRepV3ValidationJobEntityDto AsCharmObject()
    {
        return new StoreRepV3ValidationJobEntityDto()
        {
            MasterId = this.id,
            Checkpoint = this.Checkpoint,
            Created = this.Created,
            Deleted = this.Deleted,
            Matched = this.Matched,
            Updated = this.Updated,
            EntityType = this.EntityType,
            EntityTypeName = this.EntityTypeName,
            FirstErroredAt = this.FirstErroredAt,
            LastErroredAt = this.LastErroredAt,
            ConsecutiveErrors = this.ConsecutiveErrors,
            StartedAt = this.StartedAt,
            StartSequence = this.StartSequence,
            EndSequence = this.EndSequence,
            EndedAt = this.EndedAt,
            ErrorMessage = this.ErrorMessage,
            TotalEntities = this.TotalEntities,
            JobMasterId = this.Job.id
        };
    }

   
}
