/*
 * Records database backup state as a ReplicatedEntity of type DatabaseBackupStats: nullable times
 * of the last full, incremental and transactional backups, plus current chain and transaction
 * sequence counters.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using System;

namespace Galtefen.Charm.Objects.Dto.System
{
    [ReplicatedEntity(ReplicatedEntityType.DatabaseBackupStats, 1)]
    public class StoreDatabaseBackupStatsDto : MemberwiseEquatable<StoreDatabaseBackupStatsDto>, IIdentifiedByMasterId
	{
        public int MasterId { get; set; }
        public DateTime? LastFullBackup { get; set; }
        public DateTime? LastIncrementalBackup { get; set; }
        public DateTime? LastTransactionalBackup { get; set; }
        public int CurrentChain { get; set; }
        public int CurrentTransactionSequence { get; set; }
    }
}
