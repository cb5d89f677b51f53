/*
 * Exposes the database backup schedule and storage options as bindable properties over system
 * settings. Each getter reads one SettingKeys entry through the SettingsManager held by the base
 * class. The schedule timespans pass constants of BackupScheduleSettings as their fallback
 * argument, while the folder, retention days and zip flag pass literal ones. Each setter hands the
 * stored value, the new value and a write lambda to the inherited Set. The lambda writes under the
 * same key the getter reads, so a read after a write comes from that same setting.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of DatabaseBackupsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class DatabaseBackupsViewModel : BaseSettingsViewModel
    {
        /// <summary>
        /// The manager is only handed to the base class; the properties reach it through the
        /// inherited _settingsManager field.
        /// </summary>
        public DatabaseBackupsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        /// <summary>
        /// Both accessors use skSystemBackupFullBackupEvery; if a setter wrote under a different
        /// key than its getter reads, edits would not show on the next read.
        /// </summary>
        public TimeSpan FullBackupEvery
        {
            // Passing DefaultFullBackupEvery here makes this page fall back to the same constant
            // the schedule class defines, not a local copy.
            get => _settingsManager.GetSettingAsTimeSpan(SettingKeys.skSystemBackupFullBackupEvery, Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup.BackupScheduleSettings.DefaultFullBackupEvery);
            // Naming FullBackupEvery here calls the getter, so Set receives the value as currently
            // stored.
            set => Set(FullBackupEvery, value, v => _settingsManager.setSetting(SettingKeys.skSystemBackupFullBackupEvery, v));
        }

        public TimeSpan FullBackupAt
        {
            get => _settingsManager.GetSettingAsTimeSpan(SettingKeys.skSystemBackupFullBackupAt, Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup.BackupScheduleSettings.DefaultFullBackupAt);
            set => Set(FullBackupAt, value, v => _settingsManager.setSetting(SettingKeys.skSystemBackupFullBackupAt, v));
        }

        public TimeSpan IncrementalEvery
        {
            get => _settingsManager.GetSettingAsTimeSpan(SettingKeys.skSystemBackupIncrementalEvery, Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup.BackupScheduleSettings.DefaultIncrementalEvery);
            set => Set(IncrementalEvery, value, v => _settingsManager.setSetting(SettingKeys.skSystemBackupIncrementalEvery, v));
        }

        public TimeSpan IncrementalAt
        {
            get => _settingsManager.GetSettingAsTimeSpan(SettingKeys.skSystemBackupIncrementalAt, Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup.BackupScheduleSettings.DefaultIncrementalAt);
            set => Set(IncrementalAt, value, v => _settingsManager.setSetting(SettingKeys.skSystemBackupIncrementalAt, v));
        }

        public TimeSpan TransactionLogEvery
        {
            get => _settingsManager.GetSettingAsTimeSpan(SettingKeys.skSystemBackupTransactionLogEvery, Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup.BackupScheduleSettings.DefaultTransactionLogEvery);
            // Transaction log backups have only an interval setting, unlike the full and
            // incremental backups, which also store an At time.
            set => Set(TransactionLogEvery, value, v => _settingsManager.setSetting(SettingKeys.skSystemBackupTransactionLogEvery, v));
        }

        public string Folder
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemBackupFolder, "");
            set => Set(Folder, value, v => _settingsManager.setSetting(SettingKeys.skSystemBackupFolder, v));
        }

        public int DaysToKeep
        {
            get => _settingsManager.getSettingAsInt(SettingKeys.skSystemBackupDaysToKeep, 0);
            set => Set(DaysToKeep, value, v => _settingsManager.setSetting(SettingKeys.skSystemBackupDaysToKeep, v));
        }

        public bool ZipFiles
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemBackupZipFiles, false);
            set => Set(ZipFiles, value, v => _settingsManager.setSetting(SettingKeys.skSystemBackupZipFiles, v));
        }
    }
}
