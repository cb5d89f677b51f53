/*
 * Runs a scheduled export: when the repository's config is enabled and the scheduler reports a
 * pending report window, it asks the file generator for files covering that window. It sends each
 * file by SFTP, logs each sent file, and finally records the window as done. Quartz calls Execute,
 * which wraps RunInterface. The DisallowConcurrentExecution attribute keeps Quartz from starting
 * another run of this job while one is still going.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Quartz;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Big
{
    [DisallowConcurrentExecution]
    public class BigInterfaceRunner : IBigInterfaceRunner, IJob
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private IBigInterfaceScheduler _scheduler;
        private IBigInterfaceRepository _repository;
        private IBigInterfaceFileGenerator _fileGenerator;
        private IBigInterfaceSftpService _sftpService;

        public BigInterfaceRunner(IBigInterfaceScheduler scheduler, IBigInterfaceRepository repository,
            IBigInterfaceFileGenerator fileGenerator, IBigInterfaceSftpService sftpService)
        {
            _scheduler = scheduler;
            _repository = repository;
            _fileGenerator = fileGenerator;
            _sftpService = sftpService;
        }

        public void RunInterface()
        {
            _logger.Debug("Running Interface");
            // Captured once so that every log entry and the final status share the same trigger
            // timestamp.
            var triggerDate = DateTime.Now;

            var config = _repository.GetConfig();
            if (config == null || !config.Enabled)
            {
                _logger.Debug("Not Enabled");
                return;
            }

            var runInfo = _scheduler.CheckIfNeedsToRun();
            if (!runInfo.NeedsToRun)
            {
                _logger.Debug("Don't need to run");
                return;
            }

            _logger.Info("Needs To Run");
            _logger.Info($"From Report Date {runInfo.FromReportDate} to {runInfo.ToReportDate}");

            // The time of day is dropped, and any date before 1990, such as DateTime.MinValue, is
            // raised to the start of 1990.
            var start = runInfo.FromReportDate.Date;
            var end = runInfo.ToReportDate.Date;
            if (start.Year < 1990) start = new DateTime(1990, 1, 1);
            if (end.Year < 1990) end = new DateTime(1990, 1, 1);

            _logger.Info($"Adjusted Report Date {start} to {end}");

            _logger.Info("Generating customer file");
            var fileGenerationResults = _fileGenerator.GenerateBigFileFor(start, end);
            if (!fileGenerationResults.FilesGenerated)
            {
                _logger.Warn("File not generated");
                return;
            }

            // Each file is sent before its log entry is written. If SendFile throws, later files
            // are neither sent nor logged and the status is not updated.
            foreach (var fileName in fileGenerationResults.Files)
            {
                _sftpService.SendFile(fileName);
                _repository.AddLogEntry(triggerDate, start, end, fileName, fileGenerationResults.Vendor);
            }

            // Reached only after every generated file has been sent and logged.
            _repository.UpdateStatus(triggerDate, start, end);
        }

        public async Task Execute(IJobExecutionContext context)
        {
            _logger.Info("Running Job");
            try
            {
                RunInterface();
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so Quartz sees the run as finished
                // normally.
                _logger.Error(e, "Error running the job");
            }
        }
    }
}
