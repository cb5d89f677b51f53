/*
 * Holds an application session and a class logger. RunValidationJob takes a job id but has an
 * empty body, so awaiting it completes at once; validation jobs are run by
 * RepV3ValidationJobRunner.
 */
using Galtefen.CharmSysCloud.Client;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Model.Replication.v3;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Threading.Tasks;

using Logger = NLog.Logger;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3.FullValidation
{
    public class ReplicationV3FullValidationService
    {
        private readonly IAppSession _appSession;
        private static readonly Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        public ReplicationV3FullValidationService(IAppSession appSession)
        {
            _appSession = appSession;
        }

        public async Task RunValidationJob(int id)
        {
        }
    }
}
