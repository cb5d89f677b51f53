/*
 * Quartz job that converts the injected server-state object to a DTO and posts it through
 * CharmSysCloudClient. A failed post is only logged. DisallowConcurrentExecution prevents two
 * posts of this job from overlapping.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.CharmSysCloud.Client;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every minute: sends the server's state (start time, version, migrations, sub-service
    /// states) to the cloud.
    /// </summary>
    [DisallowConcurrentExecution]
    public class ServerStateReportingJob : IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The name is fully qualified to tell it apart from the ServerState that other jobs in
        /// this namespace use through ServerState.Shared.
        /// </summary>
        private readonly Galtefen.Charm.Objects.Stats.ServerState _state;
        private readonly CharmSysCloudClient _client;

        public ServerStateReportingJob(Galtefen.Charm.Objects.Stats.ServerState state, CharmSysCloudClient client)
        {
            _state = state;
            _client = client;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                // AsDto is called on each firing, so every post carries the object's values at
                // that moment.
                await _client.StoreData.Stats.PostServerState(_state.AsDto());
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "ServerStateReportingJob failed");
            }
        }
    }
}
