/*
 * Decides whether the Clutch interface is due and, if it is, which whole days it should report. It
 * compares the reference time with the status's last run time and last reported date, using the
 * configured frequency in days and time of day. The result is a ClutchInterfaceRunRequest. It is
 * either a no-run, or a from/to range that starts the day after the last reported date and ends
 * yesterday.
 */
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model.Interface.Clutch;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Clutch
{
    public class ClutchInterfaceScheduler : IClutchInterfaceScheduler
    {
        /// <summary>
        /// It defaults to DateTime.Now, but you can substitute a different value for unit testing
        /// </summary>
        public Func<DateTime> GetReferenceTime = () => DateTime.Now;

        IClutchInterfaceRepository _repository;

        public ClutchInterfaceScheduler(IClutchInterfaceRepository repository)
        {
            _repository = repository;
        }

        public ClutchInterfaceRunRequest CheckIfNeedsToRun()
        {
            var status = _repository.GetStatus();
            var config = _repository.GetConfig();
            if (config == null)
            {
                return ClutchInterfaceRunRequest.Nope();
            }

            // With no status row, both values default to 1 Jan 2000. The first run is then due at
            // once, at any hour, and reports from 2 Jan 2000 to yesterday.
            var lastRunTime = status?.LastRunTime ?? new DateTime(2000, 1, 1);
            var lastReportedDate = status?.ToReportDate ?? new DateTime(2000, 1, 1);

            var runFrequencyDays = config.RunFrequencyDays;
            // A frequency of zero or less falls back to running once a day.
            if (runFrequencyDays <= 0)
                runFrequencyDays = 1;

            var referenceTime = GetReferenceTime();
            // Only calendar days are compared. Example: last run on the 10th, frequency 3, today
            // the 12th gives 2 days, so nothing runs.
            if (referenceTime.Date.Subtract(lastRunTime.Date).Days < runFrequencyDays)
            {
                return ClutchInterfaceRunRequest.Nope();
            }

            // On the exact due day the run also waits for the configured time of day. With last
            // run on the 10th, frequency 3 and a run time of 08:00, the 13th at 06:00 returns no
            // run and the 13th at 09:00 runs. On any later day it runs at any hour.
            if (referenceTime.Date.Subtract(lastRunTime.Date).Days == runFrequencyDays)
            {
                // the run is due today
                if (referenceTime.TimeOfDay < config.TimeOfDayToRun.TimeOfDay)
                {
                    return ClutchInterfaceRunRequest.Nope();
                }
            }

            // I could run everything up to now, but I'll do wholes days instead
            if (referenceTime.Date.AddDays(-1) <= lastReportedDate)
                return ClutchInterfaceRunRequest.Nope();

            // Example: if the last reported date is the 9th and today is the 13th, the range is
            // the 10th to the 12th. If yesterday has already been reported, the check above
            // returns no run.
            var fromDate = lastReportedDate.AddDays(1);
            var toDate = referenceTime.Date.AddDays(-1);

            if (fromDate > toDate)
            {
                return ClutchInterfaceRunRequest.Nope();
            }

            return ClutchInterfaceRunRequest.RunFrom(fromDate, toDate);
        }
    }

    /// <summary>
    /// Result of CheckIfNeedsToRun. The two dates mean something only when NeedsToRun is true; Nope
    /// leaves them at DateTime.MinValue, and the runner reads them only after checking NeedsToRun.
    /// </summary>
    public class ClutchInterfaceRunRequest
    {
        public bool NeedsToRun { get; set; }
        public DateTime FromReportDate { get; set; }
        public DateTime ToReportDate { get; set; }

        internal static ClutchInterfaceRunRequest Nope()
        {
            return new ClutchInterfaceRunRequest() { NeedsToRun = false };
        }

        internal static ClutchInterfaceRunRequest RunFrom(DateTime from, DateTime to)
        {
            return new ClutchInterfaceRunRequest() { NeedsToRun = true, FromReportDate = from, ToReportDate = to };
        }
    }
}
