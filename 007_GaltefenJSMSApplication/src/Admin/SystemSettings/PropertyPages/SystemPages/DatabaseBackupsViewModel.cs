using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// View model of DatabaseBackupsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class DatabaseBackupsViewModel : INotifyPropertyChanged
    {
        private readonly SettingsManager _settingsManager;

        public DatabaseBackupsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        public TimeSpan FullBackupEvery
        {
            get => _settingsManager.GetSettingAsTimeSpan(SettingKeys.skSystemBackupFullBackupEvery, Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup.BackupScheduleSettings.DefaultFullBackupEvery);
            set
            {
                if (FullBackupEvery != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemBackupFullBackupEvery, value);
                    OnPropertyChanged();
                }
            }
        }

        public TimeSpan FullBackupAt
        {
            get => _settingsManager.GetSettingAsTimeSpan(SettingKeys.skSystemBackupFullBackupAt, Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup.BackupScheduleSettings.DefaultFullBackupAt);
            set
            {
                if (FullBackupAt != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemBackupFullBackupAt, value);
                    OnPropertyChanged();
                }
            }
        }

        public TimeSpan IncrementalEvery
        {
            get => _settingsManager.GetSettingAsTimeSpan(SettingKeys.skSystemBackupIncrementalEvery, Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup.BackupScheduleSettings.DefaultIncrementalEvery);
            set
            {
                if (IncrementalEvery != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemBackupIncrementalEvery, value);
                    OnPropertyChanged();
                }
            }
        }

        public TimeSpan IncrementalAt
        {
            get => _settingsManager.GetSettingAsTimeSpan(SettingKeys.skSystemBackupIncrementalAt, Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup.BackupScheduleSettings.DefaultIncrementalAt);
            set
            {
                if (IncrementalAt != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemBackupIncrementalAt, value);
                    OnPropertyChanged();
                }
            }
        }

        public TimeSpan TransactionLogEvery
        {
            get => _settingsManager.GetSettingAsTimeSpan(SettingKeys.skSystemBackupTransactionLogEvery, Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup.BackupScheduleSettings.DefaultTransactionLogEvery);
            set
            {
                if (TransactionLogEvery != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemBackupTransactionLogEvery, value);
                    OnPropertyChanged();
                }
            }
        }

        public string Folder
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemBackupFolder, "");
            set
            {
                if (Folder != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemBackupFolder, value);
                    OnPropertyChanged();
                }
            }
        }

        public int DaysToKeep
        {
            get => _settingsManager.getSettingAsInt(SettingKeys.skSystemBackupDaysToKeep, 0);
            set
            {
                if (DaysToKeep != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemBackupDaysToKeep, value);
                    OnPropertyChanged();
                }
            }
        }

        public bool ZipFiles
        {
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemBackupZipFiles, false);
            set
            {
                if (ZipFiles != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemBackupZipFiles, value);
                    OnPropertyChanged();
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
