/*
 * Holds one database backup file record: name, type, size as a long, and start and finish times,
 * both required.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.StoreApi
{
    public class ComputerSqlBackupLogEntryDto
    {
        public string BackupFileName { get; set; }
        public string BackupFileType { get; set; }
        public long BackupFileSize { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime FinishDateTime { get; set; }
    }
}
