/*
 * Reads employee clock entries through XPO and shapes them into report rows. A provider made by
 * getInstance takes the session's data layer. Each query opens its own UnitOfWork, projects
 * ClockEntry records into a model, and calls ToList before the unit of work is disposed. Both
 * model classes turn a stored minute count into display strings. EmployeeTimeSheetEntryReportModel
 * also flags entries whose client timestamps run ahead of the server's.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Employee;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Employees
{
    public class EmployeeTotalHoursModel
    {
        public int UserId { get => User.id; }
        public User User { get; set; }
        public string EmployeeName { get => User.Name; }
        public string TotalTime
        {
            get
            {
                // Only the minutes argument is set, so the span equals TotalMinutes. Floor of
                // TotalHours keeps hours past 24, where ts.Hours would wrap: 1530 minutes gives
                // 25.5 hours, so "25:30" rather than "01:30".
                var ts = new TimeSpan(0, 0, TotalMinutes, 0);
                return string.Format("{0:D2}:{1:D2}",
                    (int)Math.Floor(ts.TotalHours), ts.Minutes);
            }
        }
        public string TotalHours
        {
            get
            {
                var ts = new TimeSpan(0, 0, TotalMinutes, 0);
                // Decimal hours with two places, grouped per the current culture's number format;
                // 90 minutes gives "1.50".
                return string.Format("{0:N2}", ts.TotalHours);
            }
        }
        public int TotalMinutes { get; set; }
    }

    public class EmployeeTimeSheetEntryReportModel
    {
        public int EntryId { get; set; }
        public string EmployeeName { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public DateTime? StartTimeServer { get; set; }
        public DateTime? EndTimeServer { get; set; }
        /// <summary>
        /// Only a client time later than the server time by more than 15 seconds counts. A start of
        /// 10:00:20 against a server start of 10:00:00 is 20 seconds and flags the entry. Earlier
        /// client times never flag it, and a pair missing either value is skipped.
        /// </summary>
        public bool IsSuspect
        {
            get
            {
                if (StartTime.HasValue)
                    if (StartTimeServer.HasValue)
                        if ((StartTime.Value - StartTimeServer.Value).TotalSeconds > 15)
                            return true;
                if (EndTime.HasValue)
                    if (EndTimeServer.HasValue)
                        if ((EndTime.Value - EndTimeServer.Value).TotalSeconds > 15)
                            return true;
                return false;
            }
        }
        public int TotalMinutes { get; set; }
        public string TotalTime
        {
            get
            {
                var ts = new TimeSpan(0, 0, TotalMinutes, 0);
                return string.Format("{0:D2}:{1:D2}",
                    (int)Math.Floor(ts.TotalHours), ts.Minutes);
            }
        }
        public string TotalHours
        {
            get
            {
                var ts = new TimeSpan(0, 0, TotalMinutes, 0);
                return string.Format("{0:N2}", ts.TotalHours);
            }
        }
    }

    public class EmployeeReportDataProvider : ReportDataProvider
    {
        private readonly IAppSession _appSession;

        public EmployeeReportDataProvider(IAppSession appSession)
        {
            _appSession = appSession;
        }

        /// <summary>
        /// Queries read the dataLayer member, which the public constructor leaves unset; this
        /// factory copies it from the session.
        /// </summary>
        public static EmployeeReportDataProvider getInstance(AppSession sess)
        {
            return new EmployeeReportDataProvider(sess)
            {
                dataLayer = sess.dataLayer
            };
        }

        /// <summary>
        /// Keeps entries that start and end inside the range and sums their minutes per Employee.
        /// The result is one row per employee found. ToList runs the query before the using block
        /// disposes the unit of work.
        /// </summary>
        public IEnumerable<EmployeeTotalHoursModel> GetEmployeeTotalHours(DateTime startDate, DateTime endDate)
        {
            using (var uow = new UnitOfWork(dataLayer))
                return uow.Query<ClockEntry>()
                    .Where(emp => (emp.StartTimeStamp >= startDate) && (emp.EndTimeStamp <= endDate))
                    .GroupBy(emp => emp.Employee)
                    .Select(g => new EmployeeTotalHoursModel
                    {
                        User = g.Key,
                        TotalMinutes = g.Sum(d => d.TotalMinutes)
                    })
                    .ToList();
        }

        public IEnumerable<EmployeeTimeSheetEntryReportModel> GetEmployeeTimeSheetEntries(
            DateTime startDate, DateTime endDate)
        {
            // Entries must start on or after startDate. They must also either have no end yet and
            // start by endDate, or end by endDate. An open entry started within the range is
            // therefore listed with a null EndTime.
            using (var uow = new UnitOfWork(dataLayer))
                return uow.Query<ClockEntry>()
                    .Where(e => (e.StartTimeStamp >= startDate))
                    .Where(e => (
                        ((e.EndTimeStamp == null) && (e.StartTimeStamp >= startDate) && (e.StartTimeStamp <= endDate))
                        || (e.EndTimeStamp <= endDate)))
                    .Select(e => new EmployeeTimeSheetEntryReportModel
                    {
                        EntryId = e.id,
                        EmployeeName = e.Employee.Name,
                        StartTime = e.StartTimeStamp,
                        EndTime = e.EndTimeStamp,
                        TotalMinutes = e.TotalMinutes,
                        StartTimeServer = e.StartTimeStampServer,
                        EndTimeServer = e.EndTimeStampServer
                    })
                    .ToList();
        }
    }
}
