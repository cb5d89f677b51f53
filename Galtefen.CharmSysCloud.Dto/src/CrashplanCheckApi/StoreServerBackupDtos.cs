/*
 * Start and finish messages for two kinds of backup: a server folder archive and a SQL backup
 * file. Each finish message repeats its start fields and adds the outcome, either as a result code
 * and log or as a success flag, message and file size.
 */
namespace Galtefen.CharmSysCloud.Dto.CrashplanCheckApi
{
    public class StartCharmServerBackupDto
    {
        public string ArchiveName { get; set; }
        public string BackupFolders { get; set; }
    }

    public class FinishCharmServerBackupDto
    {
        public string ArchiveName { get; set; }
        public string BackupFolders { get; set; }
        public int ResultCode { get; set; }
        public string[] ResultLog { get; set; }
    }

    public class StartSqlBackupDto
    {
        public string BackupFileName { get; set; }
        public BackupFileType BackupFileType { get; set; }
    }

    public class FinishSqlBackupDto
    {
        public string BackupFileName { get; set; }
        public BackupFileType BackupFileType { get; set; }
        public long BackupFileSize { get; set; }

        public bool Success { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Numbering starts at 1, so a BackupFileType field left at its default holds 0, which names no
    /// member.
    /// </summary>
    public enum BackupFileType
    {
        FullBackup = 1,
        DiffBackup = 2,
        TranBackup = 3
    }
}
