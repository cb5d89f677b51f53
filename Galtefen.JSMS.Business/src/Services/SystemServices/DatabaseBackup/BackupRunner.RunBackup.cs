using System;
using System.Data.SqlClient;
using System.IO;

namespace Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup
{
    public partial class BackupRunner
    {
        /// <summary>
        /// Makes one backup of the session's database into the backup folder: a full backup
        /// opens a new chain, a log backup takes the chain's next sequence number. The stats are
        /// saved once SQL Server has written the file; then the folder is zipped and cleaned.
        /// </summary>
        private void RunBackup(SqlBackupType backupType)
        {
            var database = new SqlConnectionStringBuilder(_appSession.ConnectionString).InitialCatalog;
            var stats = _statsRepository.GetBackupStats();

            if (backupType == SqlBackupType.FullBackup) stats.FullBackupStarting();
            if (backupType == SqlBackupType.TransactionLogBackup) stats.TransactionLogBackupCompleted();
            var path = _folderManager.GetCompletePathForBackup(backupType, database, stats);
            Directory.CreateDirectory(Path.GetDirectoryName(path));

            string command;
            switch (backupType)
            {
                case SqlBackupType.FullBackup: command = GetFullBackupCommand(database, path); break;
                case SqlBackupType.IncrementalBackup: command = GetDiffBackupCommand(database, path); break;
                default: command = GetTransactionLogBackupCommand(database, path); break;
            }
            _logger.Info("Running {0} of {1} to {2}", backupType, database, path);
            using (var session = _appSession.BeginNewSession())
                session.ExecuteNonQuery(command);

            var now = DateTime.Now;
            switch (backupType)
            {
                case SqlBackupType.FullBackup: stats.LastFullBackup = now; break;
                case SqlBackupType.IncrementalBackup: stats.LastIncrementalBackup = now; break;
                default: stats.LastTransactionalBackup = now; break;
            }
            _statsRepository.CommitChanges();

            _folderManager.ZipFolder();
            _folderManager.CleanFolder();
        }
    }
}
