/*
 * Tells the cloud service when a SQL backup starts and when it finishes, by posting small DTOs
 * through the REST interface inherited from CharmSysCloudClientBase. Nothing here links the two
 * calls, so callers are responsible for sending a start report before the matching finish report.
 */
using Galtefen.CharmSysCloud.Dto.CrashplanCheckApi;
using System;
using System.Threading.Tasks;

namespace Galtefen.CharmSysCloud.Client.Backups
{
    public class ServerBackup : CharmSysCloudClientBase
    {
        public ServerBackup(CharmSysCloudRestInterface restInterface) : base(restInterface)
        {
        }

        public async Task ReportStartSqlBackup(BackupFileType backupFileType, string backupFileName)
        {
            StartSqlBackupDto request = new StartSqlBackupDto()
            {
                BackupFileType = backupFileType,
                BackupFileName = backupFileName
            };
            await _restInterface.Post("charmbackup/start_sqlbackup", request);
        }

        /// <summary>
        /// The finish report repeats the file type and name so the service can match it to the
        /// start report. It adds the size as a long, so files over 2 GB fit, plus the outcome flag
        /// and message as given.
        /// </summary>
        public async Task ReportFinishSqlBackup(BackupFileType backupFileType, string backupFileName, long backupFileSize, bool success, string message)
        {
            FinishSqlBackupDto request = new FinishSqlBackupDto()
            {
                BackupFileType = backupFileType,
                BackupFileName = backupFileName,
                BackupFileSize = backupFileSize,
                Success = success,
                Message = message
            };
            await _restInterface.Post("charmbackup/finish_sqlbackup", request);
        }
    }
}
