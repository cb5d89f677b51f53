/*
 * Builds a fresh BackupScheduleSettings on each call from five system settings: the intervals and
 * run times for full and incremental backups, and the interval for transaction-log backups. Each
 * key is passed with the matching default from BackupScheduleSettings.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;


namespace Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup
{
	public class BackupScheduleSettingsRepository : IBackupScheduleSettingsRepository
	{
		private ISettingsCoordinator _settings;

		public BackupScheduleSettingsRepository(ISettingsCoordinator settings)
		{
			_settings = settings;
		}

		public BackupScheduleSettings GetScheduleSettings()
		{
			// There is no run-at key for transaction-log backups, and Scheduler calls
			// GetNextDateFromConfig without one for that kind.
			return new BackupScheduleSettings
			{
				FullBackupEvery = _settings.system.GetSettingAsTimeSpan("system.backup.fullbackupevery", BackupScheduleSettings.DefaultFullBackupEvery),
				FullBackupAt = _settings.system.GetSettingAsTimeSpan("system.backup.fullbackupat", BackupScheduleSettings.DefaultFullBackupAt),
				IncrementalEvery = _settings.system.GetSettingAsTimeSpan("system.backup.incrementalevery", BackupScheduleSettings.DefaultIncrementalEvery),
				IncrementalAt = _settings.system.GetSettingAsTimeSpan("system.backup.incrementalat", BackupScheduleSettings.DefaultIncrementalAt),
				TransactionLogEvery = _settings.system.GetSettingAsTimeSpan("system.backup.transactionlogevery", BackupScheduleSettings.DefaultTransactionLogEvery)
			};
		}
	}
}
