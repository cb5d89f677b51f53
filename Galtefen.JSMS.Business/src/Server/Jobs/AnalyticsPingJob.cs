/*
 * A Quartz job that sends an analytics event reporting how long the process has been running and
 * the entry assembly's version. It waits for the send to finish, and any failure is logged rather
 * than rethrown.
 */
using Galtefen.JSMS.Business.Services.Analytics;
using Quartz;
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Quartz never runs two instances of this job definition at the same time.
    /// </summary>
    [DisallowConcurrentExecution]
    public class AnalyticsPingJob : IJob
    {
        private CharmAnalyticsService _anal;

        public AnalyticsPingJob(CharmAnalyticsService anal)
        {
            _anal = anal;
        }

        

        /// <summary>
        /// The work runs synchronously, then an already-completed task is returned.
        /// </summary>
        Task IJob.Execute(IJobExecutionContext context) { Execute(context); return Task.CompletedTask; }

        public void Execute(IJobExecutionContext context)
        {
            try
            {
                CharmEventDto dto = _anal.GetDto();
                dto.EventType = 100;
                dto.EventSubType = 1;
                // Process uptime in whole seconds. For example, a process started 90.7 s ago gives
                // 90.
                dto.Ref1Int = (int)(DateTime.UtcNow - Process.GetCurrentProcess().StartTime.ToUniversalTime()).TotalSeconds;
                dto.Ref1String = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();
                 // Blocks until the send finishes. A failure is caught below.
                 dto.Send().Wait();
            }
            catch (Exception ex)
            {
                
                _logger.Error(ex, "Unexpected Exception");

            }

        }

        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
