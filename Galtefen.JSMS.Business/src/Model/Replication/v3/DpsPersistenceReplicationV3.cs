/*
 * XPO records for the third replication scheme: a sequence-keyed entity change row, a cloud
 * sequence record with a caller-assigned id, and a validation job that owns per-entity-type child
 * rows. The job converts to and from RepV3ValidationJobStateDto to track its run state. It also
 * converts to StoreRepV3ValidationJobDto, which it exposes through the replication interfaces it
 * implements.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.DTO.System;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3;
using Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3.FullValidation;

namespace Galtefen.JSMS.Business.Model.Replication.v3
{
    /// <summary>
    /// Each row pairs its Seq key with an entity type, an entity id and a deleted flag.
    /// </summary>
    public class RepV3EntityStatus : XPLiteObject
    {
        [Key]
        [Persistent]
        public int Seq { get; set; }

        public ReplicatedEntityType EntityType { get; set; }

        public int EntityId { get; set; }

        public bool Deleted { get; set; }

        public RepV3EntityStatus(Session s) : base(s) { }
    }

    public class RepV3CloudStatus : XPLiteObject
    {
        /// <summary>
        /// CloudSequence starts at 0 until a value is stored.
        /// </summary>
        private int _cloudSequence = 0;
        private DateTime _timeStamp;

        /// <summary>
        /// AutoGenerate is off, so callers must assign Id before saving.
        /// </summary>
        [Key(AutoGenerate = false)]
        [Persistent]
        public int Id { get; set; }

        public int CloudSequence
        {
            get => _cloudSequence;
            set => SetPropertyValue("CloudSequence", ref _cloudSequence, value);
        }

        public DateTime TimeStamp
        {
            get => _timeStamp;
            set => SetPropertyValue("TimeStamp", ref _timeStamp, value);
        }

        public RepV3CloudStatus(Session s) : base(s) { }
    }

    public class RepV3ValidationJob : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreRepV3ValidationJobDto>, IRepV3EntityReplicatedToSlave
    {
        /// <summary>
        /// Field initializers give every new instance a fresh Gid, Created status and the local
        /// creation time; values loaded from the database replace them.
        /// </summary>
        private Guid _gid = Guid.NewGuid();

        private RepV3ValidationJobStatus _status = RepV3ValidationJobStatus.Created;

        private DateTime? _createdAt = DateTime.Now;

        private DateTime? _startedAt = null;

        private DateTime? _endedAt = null;

        private int? _startSequence = null;

        private int? _endSequence = null;

        public RepV3ValidationJob(Session s) : base(s) { }

        public Guid Gid
        {
            get => _gid;
            set => SetPropertyValue("Gid", ref _gid, value);
        }

        public RepV3ValidationJobStatus Status
        {
            get => _status;
            set => SetPropertyValue("Status", ref _status, value);
        }

        public DateTime? CreatedAt
        {
            get => _createdAt;
            set => SetPropertyValue("CreatedAt", ref _createdAt, value);
        }

        public DateTime? StartedAt
        {
            get => _startedAt;
            set => SetPropertyValue("StartedAt", ref _startedAt, value);
        }

        public DateTime? EndedAt
        {
            get => _endedAt;
            set => SetPropertyValue("EndedAt", ref _endedAt, value);
        }

        public int? StartSequence
        {
            get => _startSequence;
            set => SetPropertyValue("StartSequence", ref _startSequence, value);
        }

        public int? EndSequence
        {
            get => _endSequence;
            set => SetPropertyValue("EndSequence", ref _endSequence, value);
        }

        /// <summary>
        /// Aggregated makes the child rows part of the job, so XPO deletes them along with it; the
        /// association pairs with the Job reference set in UpdateFromState.
        /// </summary>
        [Aggregated]
        [Association("RepV3ValidationJobState-Entities")]
        public XPCollection<RepV3ValidationJobEntity> Entities => GetCollection<RepV3ValidationJobEntity>("Entities");

        /// <summary>
        /// Builds a snapshot keyed by entity type from the inherited id and the current fields.
        /// </summary>
        public RepV3ValidationJobStateDto AsJobRunState()
        {
            var r = new RepV3ValidationJobStateDto()
            {
                Id = id,
                StartedAt = StartedAt,
                EndedAt = EndedAt,
                StartSequence = StartSequence,
                EndSequence = EndSequence,
                Status = Status,
                EntityJobStates = new ConcurrentDictionary<ReplicatedEntityType, RepV3ValidationEntityStateDto>()
            };

            foreach (var entityState in Entities)
            {
                // TryAdd skips a type already present, so if two child rows share an entity type,
                // only the first one enumerated is kept.
                r.EntityJobStates.TryAdd(entityState.EntityType, entityState.AsDto());
            }

            return r;
        }

        /// <summary>
        /// Copies the scalar fields, then merges child rows by entity type. Existing rows are
        /// updated, a missing type gets a new row in the job's session, and rows whose type is
        /// absent from state are left as they are. EntityJobStates must not be null.
        /// </summary>
        public void UpdateFromState(RepV3ValidationJobStateDto state)
        {
            StartedAt = state.StartedAt;
            EndedAt = state.EndedAt;
            StartSequence = state.StartSequence;
            EndSequence = state.EndSequence;
            Status = state.Status;

            foreach (RepV3ValidationEntityStateDto entityState in state.EntityJobStates.Values)
            {
                RepV3ValidationJobEntity en = Entities.FirstOrDefault(e => e.EntityType == entityState.EntityType);

                if (en == null)
                {
                    en = new RepV3ValidationJobEntity(base.Session);
                    en.EntityType = entityState.EntityType;
                }

                en.UpdateFromDto(entityState);

                // Setting Job links a new row into Entities through the association; an existing
                // row already has this job as its owner.
                en.Job = this;
            }
        }

        /// <summary>
        /// Explicit interface member that returns the typed DTO as object.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        /// <summary>
        /// MasterId carries the inherited id; the three date fields go through AsRepV3DateTime,
        /// while the sequences and status are copied as is.
        /// </summary>
        public StoreRepV3ValidationJobDto AsCharmObject()
        {
            return new StoreRepV3ValidationJobDto()
            {
                CreatedAt = CreatedAt.AsRepV3DateTime(),
                Gid = Gid,
                Status = Status,
                EndSequence = EndSequence,
                EndedAt = EndedAt.AsRepV3DateTime(),
                MasterId = id,
                StartSequence = StartSequence,
                StartedAt = StartedAt.AsRepV3DateTime(),
            };
        }
    }

}
