/*
 * Reads and writes the Clutch interface's stored settings, status and run log. Each call opens its
 * own unit of work from the app session and disposes it before returning. Settings and status are
 * each read as a single row by taking the first one found. UpdateStatus reuses the lowest-id
 * status row or creates one, so status holds only the latest range. AddLogEntry adds a new log row
 * on every call, so the log keeps one row per run.
 */
using DevExpress.XtraPrinting.Native;
using Galtefen.JSMS.Business.Model.Interface.Clutch;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Clutch
{
    public class ClutchInterfaceRepository : IClutchInterfaceRepository
    {
        IAppSession _appSession;

        public ClutchInterfaceRepository(IAppSession appSession)
        {
            _appSession = appSession;
        }

        /// <summary>
        /// Returns null when no settings row exists; both the runner and the scheduler check for
        /// that before using it.
        /// </summary>
        public IClutchInterfaceSettings GetConfig()
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                return (from i in uow.Query<ClutchInterfaceSettings>() select i).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns null before any run has been recorded; the scheduler then treats the last run
        /// and the last reported date as 1 Jan 2000.
        /// </summary>
        public IClutchInterfaceStatus GetStatus()
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                return (from i in uow.Query<ClutchInterfaceStatus>() select i).FirstOrDefault();
            }
        }

        public void AddLogEntry(DateTime runTime,
            DateTime fromReportDate, DateTime toReportDate,
            string customerFileName,
            int totalCustomerRecordsSent,
            string transactionFileName,
            int totalTransactionRecordsSent)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // The log row is created inside this unit of work, so the CommitChanges below is
                // what saves it.
                var log = new ClutchInterfaceLog(uow);
                log.RunTime = runTime;
                log.FromReportDate = fromReportDate;
                log.ToReportDate = toReportDate;
                log.CustomerFileName = customerFileName;
                log.TransactionFileName = transactionFileName;
                log.TotalCustomerRecordsSent = totalCustomerRecordsSent;
                log.TotalTransactionRecordsSent = totalTransactionRecordsSent;
                uow.CommitChanges();
            }
        }

        public void UpdateStatus(DateTime runTime, DateTime fromReportDate, DateTime toReportDate)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Ordering by id makes every update land on the same row when several exist. With
                // none, a new status row is created in this unit of work and saved by the commit.
                var s = (from i in uow.Query<ClutchInterfaceStatus>() orderby i.id select i).FirstOrDefault()
                    ?? new ClutchInterfaceStatus(uow);
                s.LastRunTime = runTime;
                s.FromReportDate = fromReportDate;
                s.ToReportDate = toReportDate;
                uow.CommitChanges();
            }
        }
    }
}
