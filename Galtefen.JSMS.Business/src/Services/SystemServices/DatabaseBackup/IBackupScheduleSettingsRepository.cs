using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup
{
    /// <summary>
    /// The stored settings of the database backup schedule.
    /// </summary>
    public interface IBackupScheduleSettingsRepository
    {
        BackupScheduleSettings GetScheduleSettings();
    }
}
