/*
 * Records database backup state: the times of the last full, incremental and transaction-log
 * backups, plus a chain number and a sequence number within that chain. FullBackupStarting opens a
 * new chain and TransactionLogBackupCompleted advances the sequence, so callers must invoke them
 * in the order backups actually happen. AsCharmObject copies the record into a
 * StoreDatabaseBackupStatsDto for replication to slaves.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Dto.System;

namespace Galtefen.JSMS.Business.Model.SystemEntities
{
    public class DatabaseBackupStats : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreDatabaseBackupStatsDto>
    {
        public DatabaseBackupStats(Session sess) : base(sess)
        {
            // Backup times start at a fixed early default rather than DateTime.MinValue. These
            // lines assign the fields directly, so construction raises no change notification.
            _lastFullBackup = new DateTime(2000, 1, 1);
            _lastIncrementalBackup = new DateTime(2000, 1, 1);
            _lastTransactionalBackup = new DateTime(2000, 1, 1);
        }

        DateTime _lastFullBackup;
        public DateTime LastFullBackup
        {
            get { return _lastFullBackup; }
            set { SetPropertyValue("LastFullBackup", ref _lastFullBackup, value); }
        }

        DateTime _lastIncrementalBackup;
        public DateTime LastIncrementalBackup
        {
            get { return _lastIncrementalBackup; }
            set { SetPropertyValue("LastIncrementalBackup", ref _lastIncrementalBackup, value); }
        }

        DateTime _lastTransactionalBackup;
        public DateTime LastTransactionalBackup
        {
            get { return _lastTransactionalBackup; }
            set { SetPropertyValue("LastTransactionalBackup", ref _lastTransactionalBackup, value); }
        }


        int _currentChain;
        public int CurrentChain
        {
            get { return _currentChain; }
            set { SetPropertyValue("CurrentChain", ref _currentChain, value); }
        }

        int _currentTransactionSequence;
        public int CurrentTransactionSequence
        {
            get { return _currentTransactionSequence; }
            set { SetPropertyValue("CurrentTransactionSequence", ref _currentTransactionSequence, value); }
        }

        /// <summary>
        /// Starts a new chain and resets the sequence. For example, chain 3 with sequence 5 becomes
        /// chain 4 with sequence 0, and the next log backup then moves the sequence to 1. Both
        /// updates go through the property setters, so the session sees them.
        /// </summary>
        public void FullBackupStarting()
        {
            CurrentChain++;
            CurrentTransactionSequence=0;
        }

        public void TransactionLogBackupCompleted()
        {
            CurrentTransactionSequence++;
        }

        public StoreDatabaseBackupStatsDto AsCharmObject()
        {
            return new StoreDatabaseBackupStatsDto()
            {
                MasterId = id,
                CurrentChain = CurrentChain,
                CurrentTransactionSequence = CurrentTransactionSequence,
                LastFullBackup = LastFullBackup.AsRepV3DateTime(),
                LastIncrementalBackup = LastIncrementalBackup.AsRepV3DateTime(),
                LastTransactionalBackup = LastTransactionalBackup.AsRepV3DateTime(),
            };
        }

        /// <summary>
        /// Explicit implementation of the non-generic interface member. It returns the typed DTO as
        /// an object, so code that only knows the base interface can still replicate this record.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }
    }

}
