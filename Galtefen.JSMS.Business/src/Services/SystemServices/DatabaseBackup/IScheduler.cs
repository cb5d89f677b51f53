using System;
using System.Linq;
using NLog;
using Galtefen.JSMS.Business.Model.SystemEntities;

namespace Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup
{
    /// <summary>
    /// The database backup schedule: which backup is due and when each kind runs next.
    /// </summary>
    public interface IScheduler
    {
        Func<DateTime> CurrentDateTimeFunc { get; set; }
        SqlBackupType? NeedsToRun();
        bool IsFullBackupDue();
        bool IsIncrementalDue();
        bool IsTransactionLogDue();
        DateTime NextScheduledFullBackup();
        DateTime NextScheduledIncrementalBackup();
        DateTime NextScheduledTransactionLogBackup();
        DateTime DateTimeCeil(DateTime date, TimeSpan span);
        DateTime DateTimeFloor(DateTime date, TimeSpan span);
    }
}
