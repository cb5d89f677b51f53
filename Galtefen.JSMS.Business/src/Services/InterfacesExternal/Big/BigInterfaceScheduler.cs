/*
 * Decides whether the Big interface export is due and which closed days it should cover.
 * CheckIfNeedsToRun compares the reference clock with the stored last run, the run frequency and
 * the time of day. It returns either a no-run request or an inclusive range from the day after the
 * last covered date through yesterday.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Interface.Big;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Big
{
	public class BigInterfaceScheduler : IBigInterfaceScheduler
	{
		private IBigInterfaceRepository _repository;

		/// <summary>
		/// This is the clock used for every check; replacing the delegate lets a caller fix the
		/// time being evaluated.
		/// </summary>
		public Func<DateTime> GetReferenceTime = () => DateTime.Now;

		public BigInterfaceScheduler(IBigInterfaceRepository repository)
		{
			_repository = repository;
		}

		public BigInterfaceRunRequest CheckIfNeedsToRun()
		{
			IBigInterfaceStatus status = _repository.GetStatus();
			IBigInterfaceSettings settings = _repository.GetConfig();

			if (settings == null)
				return BigInterfaceRunRequest.Nope();
			// 1. Check Configuration to determine if it's time to run
			//    Last Activity
			//   There are is a minimum runFrequencyDays
			//   There is a time of day

			var lastActivity = status != null ? status.LastRunTime : new DateTime(2000, 1, 1);
			// With no status row, both values fall back to a fixed early date, so the first run
			// covers everything from the day after it through yesterday.
			var lastEncompassedDate = status != null ? status.ToReportDate : new DateTime(2000, 1, 1);
				
			var daysPerFile = settings.RunFrequencyDays;
			if (daysPerFile <= 0)
				daysPerFile = 1;

			var referenceDateTime = GetReferenceTime();

			// This counts whole calendar days: with RunFrequencyDays 3, a last run two days ago
			// stops here, three days ago goes on to the time-of-day check, and four or more days
			// ago runs at any hour.
			if (referenceDateTime.Date.Subtract(lastActivity.Date).Days < daysPerFile)
				return BigInterfaceRunRequest.Nope();

			if (referenceDateTime.Date.Subtract(lastActivity.Date).Days == daysPerFile)
			{
				if (referenceDateTime.TimeOfDay < settings.TimeOfDayToRun.TimeOfDay)
					return BigInterfaceRunRequest.Nope();
			}

			// Only deal with closed stores

			if (referenceDateTime.Date.AddDays(-1) <= lastEncompassedDate)
				return BigInterfaceRunRequest.Nope();

			// It's Time, Figure out what dates to combine
			var fromReportDate = lastEncompassedDate.AddDays(1);
			var toReportDate = referenceDateTime.Date.AddDays(-1);

			// Catches a last covered date that has a time part, because its next day can fall
			// after yesterday at midnight.
			if (fromReportDate > toReportDate)
				return BigInterfaceRunRequest.Nope();

			// Otherwise needs to run
			return BigInterfaceRunRequest.RunFrom(fromReportDate, toReportDate);
		}
	}

	/// <summary>
	/// Nope leaves both dates at their defaults, so they mean nothing when NeedsToRun is false.
	/// </summary>
	public class BigInterfaceRunRequest
	{
		public bool NeedsToRun { get; set; }
		// Closed report dates are inclusive
		public DateTime FromReportDate { get; set; }
		public DateTime ToReportDate { get; set; }

		internal static BigInterfaceRunRequest Nope() => new BigInterfaceRunRequest() { NeedsToRun = false };
		internal static BigInterfaceRunRequest RunFrom(DateTime from, DateTime to) => new BigInterfaceRunRequest() { NeedsToRun = true, FromReportDate = from, ToReportDate = to };
	}
}
