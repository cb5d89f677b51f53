/*
 * Quartz job that runs the mall sales interface for the three-day window ending now, logging any
 * exception so that a failed run is only recorded.
 */
using Quartz;
using NLog;
using Ninject;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;

namespace Galtefen.JSMS.Business.Services.PuntaCarretas
{

    /// <summary>
    /// Quartz does not start this job again for the same job key while a previous run is still
    /// executing, so two runs do not send the same unreported invoices at once.
    /// </summary>
    [DisallowConcurrentExecution]
    public class  PuntaCarretasInterfaceJob : IJob
    {
        private PuntaCarretasAPIInterfaceService _localService;
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public PuntaCarretasInterfaceJob(PuntaCarretasAPIInterfaceService service)
        {
            _localService = service;
        }

        public async System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            _logger.Debug("Job Started: Punta carreta service");
            try
            {                
                _localService.ScheduleInvoices(DateTime.Now);

            }
            catch (Exception ex1)
            {
                _logger.Error(ex1, "Unexpected Exception Punta carreta service");
            }
        }
    }





}
