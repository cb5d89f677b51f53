/*
 * Repairs inventory task data in two passes. First it reads rows from a report view of task
 * details, groups them by task, and sets the IsRecent flag on each listed detail from that row's
 * Rn value, committing each task in its own unit of work. It then recalculates totals for complete
 * tasks that show zero styles and were completed within the last 60 days.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.InventoryTasks
{
    public class InventoryTaskMaintenance
    {
        private IAppSession _appSession;
        public InventoryTaskMaintenance(IAppSession session)
        {
            this._appSession = session;
        }
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        public void RunMaintenance(Guid? refEvent = null)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // ToList runs the query before grouping, so the grouping happens in memory; the
                // dictionary maps each task id to every report row listed for it.
                var tasks = uow.Query<Model.ReportViews.RptTaskDetailsToFix>().ToList().GroupBy(k => k.InventoryTaskId).ToDictionary(g => g.Key, g => g.ToList());

                _logger.Info($"{tasks.Keys.Count} Tasks to adjust");
                var count = 0;
                try
                {
                    foreach (var taskId in tasks.Keys)
                    {
                        // Each task gets its own unit of work and commit, so tasks fixed before a
                        // failure stay saved even though the loop stops.
                        using (var uow2 = _appSession.BeginUnitOfWork())
                        {
                            _logger.Info($"Fixing Task {taskId}");

                            var task = uow2.Query<InventoryTask>().FirstOrDefault(t => t.id == taskId);
                            // A task id from the view with no matching task is skipped, and its
                            // details are not counted.
                            if (task == null) continue;
                            foreach (var toFixDetail in tasks[taskId])
                            {
                                count++;
                                // First throws when a listed detail is missing from the task, and
                                // the catch then logs it and ends the loop for all remaining tasks.
                                var invDetail = task.TaskDetails.First(td => td.id == toFixDetail.Id); // should not be null
                                _logger.Info($"Fixing Detail {invDetail.id}");
                                // Only a row with Rn equal to 1 marks the detail as recent; any
                                // other value clears the flag, so Rn 2 sets IsRecent to false.
                                invDetail.IsRecent = toFixDetail.Rn == 1;
                            }

                            task.WillUpdate();
                            uow2.CommitChanges();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The count includes the detail that threw, because it is incremented before
                    // First runs.
                    _logger.Error(ex, $"Task adjustment stopped after {count} details");
                }
            }
            using (var uow = _appSession.BeginUnitOfWork())
            {
                foreach (var task in uow.Query<InventoryTask>().Where(t => t.Status == InventoryTaskStatus.Complete)
                                                               .Where(t => t.TotalStyles == 0)
                                                               .Where(t => t.CompletedDate >= DateTime.Now.AddDays(-60)))
                {
                    _logger.Info($"Recalculating totals for {task.id}");
                    task.CalculateTotals();
                    // Changes are committed after each task's totals are recalculated, while the
                    // query is still being enumerated.
                    uow.CommitChanges();
                }
            }
        }
    }
}
