using System;

namespace Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup
{
    public class BackupScheduleSettings
    {
        /// <summary>
        /// These are shared defaults read when an instance is created. Changing them affects only
        /// instances created afterwards.
        /// </summary>
        public static TimeSpan DefaultFullBackupEvery = TimeSpan.FromDays(1);
        /// <summary>
        /// A time of day in UTC, not an interval. Three hours means 03:00 UTC.
        /// </summary>
        public static TimeSpan DefaultFullBackupAt = TimeSpan.FromHours(3); //use at "hour of the day (utc) (3 means 3am UTC)
        public static TimeSpan DefaultIncrementalEvery = TimeSpan.FromHours(1);
        /// <summary>
        /// A minute of each hour in UTC. Zero days means minute 0.
        /// </summary>
        public static TimeSpan DefaultIncrementalAt = TimeSpan.FromDays(0); //use at "minutes of the hour (utc) (eg 13=minute 13 of every hour UTC)
        public static TimeSpan DefaultTransactionLogEvery = TimeSpan.FromMinutes(5);
        

        public TimeSpan FullBackupEvery { get; set; } = DefaultFullBackupEvery;
        public TimeSpan FullBackupAt { get; set; } = DefaultFullBackupAt; //use at "hour of the day (utc) (3 means 3am UTC)
        public TimeSpan IncrementalEvery { get; set; } = DefaultIncrementalEvery;
        public TimeSpan IncrementalAt { get; set; } = DefaultIncrementalAt; //use at "minutes of the hour (utc) (eg 13=minute 13 of every hour UTC)
        public TimeSpan TransactionLogEvery { get; set; } = DefaultTransactionLogEvery;
    }
}
