/*
 * Backup status row for one store: nullable times of its last backups of each kind and of its last
 * check, an error message and an IsBackupOk flag. IsBackupOk is a plain stored value, not computed
 * from the times here.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class StoreBackupListDto
    {
        public int? Id { get; set; }

        public string Descrip { get; set; }

        public string Code { get; set; }

        public DateTime? LastFullBackup { get; set; }

        public string ApiKey { get; set; }

        public DateTime? LastDiffBackup { get; set; }

        public DateTime? LastTranBackup { get; set; }

        public DateTime? LastCrashplanCheck { get; set; }

        public string BackupErrorMessage { get; set; }

        public bool IsBackupOk { get; set; }

    }
}
