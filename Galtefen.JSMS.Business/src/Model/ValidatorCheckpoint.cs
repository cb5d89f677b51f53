/*
 * Persists one validator's progress: its name, start and completion times, a sequence position,
 * and running counts of matched, updated, created and deleted items. AppendValidationResults adds
 * each pass's counts into these totals. AsCharmObject converts the record to a DTO for
 * replication.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.DTO.System;
using Galtefen.Charm.Objects.Dto;

namespace Galtefen.JSMS.Business.Model {
    public class ValidatorCheckpoint : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreValidatorCheckpointDto> {

        private string _validator;
        public string Validator {
            get => _validator;
            set => SetPropertyValue(nameof(Validator), ref _validator, value);
        }

        private DateTime? _timeStarted;
        public DateTime? TimeStarted {
            get => _timeStarted;
            set => SetPropertyValue(nameof(TimeStarted), ref _timeStarted, value);
        }

        private DateTime? _timeCompleted;
        public DateTime? TimeCompleted {
            get => _timeCompleted;
            set => SetPropertyValue(nameof(TimeCompleted), ref _timeCompleted, value);
        }

        /// <summary>
        /// A position value that is stored and replicated. Nothing in this class advances it.
        /// </summary>
        private int _currentSequence;
        public int CurrentSequence {
            get => _currentSequence;
            set => SetPropertyValue(nameof(CurrentSequence), ref _currentSequence, value);
        }

        private int _matched;
        public int Matched {
            get => _matched;
            set => SetPropertyValue(nameof(Matched), ref _matched, value);
        }

        private int _updated;
        public int Updated {
            get => _updated;
            set => SetPropertyValue(nameof(Updated), ref _updated, value);
        }

        private int _created;
        public int Created {
            get => _created;
            set => SetPropertyValue(nameof(Created), ref _created, value);
        }

        private int _deleted;
        public int Deleted {
            get => _deleted;
            set => SetPropertyValue(nameof(Deleted), ref _deleted, value);
        }

        /// <summary>
        /// Adds the counts instead of replacing them, so the totals grow with each call. For
        /// example, Matched 10 plus a result with Matched 5 gives 15. Passing null throws when the
        /// first field is read.
        /// </summary>
        public void AppendValidationResults(ValidationResults results) {
            Matched += results.Matched;
            Updated += results.Updated;
            Created += results.Created;
            Deleted += results.Deleted;
        }

        public ValidatorCheckpoint(Session s) : base(s) {
        }

        /// <summary>
        /// Forwards to the typed conversion, so both interface paths return the same DTO.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject() {
            return AsCharmObject();
        }

        /// <summary>
        /// Both nullable times pass through AsRepV3DateTime. The counters and the validator name
        /// are copied as they are.
        /// </summary>
        public StoreValidatorCheckpointDto AsCharmObject() {
            return new StoreValidatorCheckpointDto() {
                MasterId = id,
                TimeCompleted = TimeCompleted.AsRepV3DateTime(),
                TimeStarted = TimeStarted.AsRepV3DateTime(),
                CurrentSequence = CurrentSequence,
                Updated = Updated,
                Deleted = Deleted,
                Created = Created,
                Matched = Matched,
                Validator = Validator
            };
        }
    }
}
