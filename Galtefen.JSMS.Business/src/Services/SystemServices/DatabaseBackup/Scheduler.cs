/*
 * Decides which SQL backup should run next. The constructor reads the stats and the schedule once,
 * so later changes only show up in a new Scheduler. NeedsToRun asks full, then incremental, then
 * transaction log, and returns the first one that is due, or null. Each check works out the next
 * due time from the last backup and the interval through GetNextDateFromConfig.
 */
using System;
using System.Linq;
using NLog;
using Galtefen.JSMS.Business.Model.SystemEntities;

namespace Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup
{
	public class Scheduler : IScheduler
	{
		private readonly DatabaseBackupStats _stats;
		private readonly BackupScheduleSettings _settings;
		/// <summary>
		/// Can be replaced to fix "now" for the due comparisons. The future-timestamp checks still
		/// read DateTime.Now directly.
		/// </summary>
		public Func<DateTime> CurrentDateTimeFunc { get; set; } = new Func<DateTime>(() => DateTime.Now);
		private Logger _logger = LogManager.GetCurrentClassLogger();

		public Scheduler(IBackupScheduleSettingsRepository settingsRepo, IStatsRepository statsRepo)
		{
			_stats = statsRepo.GetBackupStats();
			_settings = settingsRepo.GetScheduleSettings();
		}

		public SqlBackupType? NeedsToRun()
		{
			_logger.Trace("Checking what needs to run");
			_logger.Trace("Stats  F={0} / I={1} / T={2}", _stats.LastFullBackup, _stats.LastIncrementalBackup, _stats.LastTransactionalBackup);
			_logger.Trace("Config: ");
			_logger.Trace($"   FullBackup Every {_settings.FullBackupEvery} at {_settings.FullBackupAt}");
			_logger.Trace($"   IncrBackup Every {_settings.IncrementalEvery} at {_settings.IncrementalAt}");
			_logger.Trace($"   TranBackup Every {_settings.TransactionLogEvery}");

			// The order sets the priority, so a due full backup hides a due incremental or log
			// backup.
			if (IsFullBackupDue())
			{
				_logger.Trace("Needs Full");
				return SqlBackupType.FullBackup;
			}

			if (IsIncrementalDue())
			{
				_logger.Trace("Needs Incremental");
				return SqlBackupType.IncrementalBackup;
			}

			if (IsTransactionLogDue())
			{
				_logger.Trace("Needs Transaction Log");
				return SqlBackupType.TransactionLogBackup;
			}

			_logger.Trace("Needs None");
			return null;
		}

		public bool IsFullBackupDue()
		{
			// A stored time more than an hour ahead of the clock counts as due. Without this, the
			// next run would wait until after that future time.
			if (_stats.LastFullBackup.Subtract(DateTime.Now).TotalHours > 1)
			{
				_logger.Warn("The last full backup was done in the future: ");
				return true;
			}

			return CurrentDateTimeFunc.Invoke() > NextScheduledFullBackup();
		}

		public bool IsIncrementalDue()
		{
			// Intervals under five minutes turn incremental backups off. Transaction-log backups
			// are only turned off by exactly zero.
			if (_settings.IncrementalEvery.TotalMinutes < 5)
			{
				// if incremental has been disabled then bail out
				return false;
			}

			if (_stats.LastIncrementalBackup.Subtract(DateTime.Now).TotalHours > 1)
			{
				_logger.Warn("The last incremental backup was done in the future: ");
				return true;
			}

			return CurrentDateTimeFunc.Invoke() > NextScheduledIncrementalBackup();
		}

		public bool IsTransactionLogDue()
		{
			if (_settings.TransactionLogEvery == TimeSpan.Zero)
			{
				// a zero interval means transaction log backups are not wanted
				return false;
			}

			if (_stats.LastTransactionalBackup.Subtract(DateTime.Now).TotalHours > 1)
			{
				_logger.Warn("The last transaction backup was done in the future: ");
				return true;
			}

			return CurrentDateTimeFunc.Invoke() > NextScheduledTransactionLogBackup();
		}

		public DateTime NextScheduledFullBackup() => GetNextDateFromConfig((_stats.LastFullBackup.Date), _settings.FullBackupEvery, _settings.FullBackupAt);
		public DateTime NextScheduledIncrementalBackup()
		{
			// Counted from the later of the last full and the last incremental, so a full backup
			// restarts the incremental cycle.
			var lastBackupDate = _stats.LastFullBackup > _stats.LastIncrementalBackup ? _stats.LastFullBackup : _stats.LastIncrementalBackup;

			return GetNextDateFromConfig(lastBackupDate, _settings.IncrementalEvery, _settings.IncrementalAt);
		}

		public DateTime NextScheduledTransactionLogBackup()
		{
			// Counted from the latest backup of any kind.
			var lastBackupDate = new[] { _stats.LastFullBackup, _stats.LastIncrementalBackup, _stats.LastTransactionalBackup }.Max();
			return GetNextDateFromConfig(lastBackupDate, _settings.TransactionLogEvery);
		}

		/// <summary>
		/// For whole days, the result is the last backup's date plus those days at runAt. Last
		/// 14:30 with every 1 day at 02:00 gives 02:00 the next day, and any extra hours in the
		/// interval are ignored. Below a day, the interval is added and the result is floored: last
		/// 10:07 with every 15 minutes gives 10:22, floored to 10:15.
		/// </summary>
		private DateTime GetNextDateFromConfig(DateTime lastDateTime, TimeSpan runEvery, TimeSpan? runAt = null)
		{
			if (runEvery.Days > 0)
				return lastDateTime.Date.AddDays(runEvery.Days).Add(runAt ?? TimeSpan.Zero);

			return DateTimeFloor(lastDateTime.Add(runEvery), runEvery);
		}

		public DateTime DateTimeCeil(DateTime date, TimeSpan span)
		{
			// Rounds up to a multiple of the span, so 10:07 with 15 minutes gives 10:15.
			return new DateTime(((date.Ticks + span.Ticks - 1) / span.Ticks) * span.Ticks);
		}

		public DateTime DateTimeFloor(DateTime date, TimeSpan span)
		{
			return new DateTime((date.Ticks / span.Ticks) * span.Ticks);
		}
	}
}
