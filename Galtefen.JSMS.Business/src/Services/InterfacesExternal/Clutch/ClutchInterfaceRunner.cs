/*
 * Quartz job that, when the interface is enabled and due, builds a customer file and a transaction
 * file for a range of whole days, uploads both by SFTP and records the run. RunInterface gets the
 * settings from the repository and the date range from the scheduler, then clamps the dates. It
 * generates the customer file and then the transaction file, sends both, and only then writes the
 * log entry and the status. The scheduler picks the next range from the status's ToReportDate, so
 * any early return or exception leaves the status as it was and the same range is offered again on
 * the next trigger.
 */
using NLog;
using Quartz;
using System;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Clutch
{
    /// <summary>
    /// Quartz does not start this job again while a run of it is still going, so two runs cannot
    /// send and record overlapping ranges.
    /// </summary>
    [DisallowConcurrentExecution]
    public class ClutchInterfaceRunner : IClutchInterfaceRunner, IJob
    {
        static NLog.Logger _logger = LogManager.GetCurrentClassLogger();

        IClutchInterfaceScheduler _scheduler;
        IClutchInterfaceRepository _repository;
        IClutchInterfaceFileGenerator _fileGenerator;
        IClutchInterfaceSftpService _sftpService;

        public ClutchInterfaceRunner(
            IClutchInterfaceScheduler scheduler,
            IClutchInterfaceRepository repository,
            IClutchInterfaceFileGenerator fileGenerator,
            IClutchInterfaceSftpService sftpService)
        {
            _scheduler = scheduler;
            _repository = repository;
            _fileGenerator = fileGenerator;
            _sftpService = sftpService;
        }

        public void RunInterface()
        {
            _logger.Debug("Running Interface");
            // Taken before any work is done, so the log and status record when the run started,
            // not when it finished.
            var runTime = DateTime.Now;
            var config = _repository.GetConfig();
            if (config == null || !config.Enabled)
            {
                _logger.Debug("Not Enabled");
                return;
            }

            var schedule = _scheduler.CheckIfNeedsToRun();
            if (!schedule.NeedsToRun)
            {
                _logger.Debug("Don't need to run");
                return;
            }
            _logger.Info("Needs To Run");
            _logger.Info($"From Report Date {schedule.FromReportDate} to {schedule.ToReportDate}");


            // Only the date parts are kept, so both ends of the range are whole days at midnight.
            var fromReportDate = schedule.FromReportDate.Date;
            var toReportDate = schedule.ToReportDate.Date;

            // Dates before 1990 are clamped to 1990.
            if (fromReportDate.Year<1990)
                fromReportDate = new DateTime(1990, 1, 1);

            if (toReportDate.Year<1990)
                toReportDate = new DateTime(1990, 1, 1);

            _logger.Info($"Adjusted Report Date {fromReportDate} to {toReportDate}");

            _logger.Info($"Generating customer file");
            var customerFileResults = _fileGenerator.GenerateCustomerFileFor(fromReportDate, toReportDate);
            // If either file is not generated, the run stops before anything is sent, logged or
            // marked as done.
            if (!customerFileResults.FileGenerated)
            {
                _logger.Warn("File not generated");
                return;
            }

            _logger.Info($"Generating transaction file");
            var transactionFileResults = _fileGenerator.GenerateTransactionFileFor(fromReportDate, toReportDate);
            if (!transactionFileResults.FileGenerated)
            {
                _logger.Warn("File Not Generated");
                return;
            }

            // The customer file is sent first. If SendFile throws for either file, the exception
            // skips the log and status updates below and reaches Execute.
            _sftpService.SendFile(customerFileResults.FileName);
            _sftpService.SendFile(transactionFileResults.FileName);

            _repository.AddLogEntry(runTime,
                fromReportDate, toReportDate,
                customerFileResults.FileName,
                customerFileResults.NumberOfRecords,
                transactionFileResults.FileName,
                transactionFileResults.NumberOfRecords);

            // The status is updated last, after the log entry, so the reported range moves forward
            // only after both files were sent and logged.
            _repository.UpdateStatus(runTime, fromReportDate, toReportDate);
        }

        /// <summary>
        /// Quartz calls this on each trigger. Exceptions are logged here and not rethrown, so
        /// Quartz sees every run as finished.
        /// </summary>
        public async Task Execute(IJobExecutionContext context)
        {
            _logger.Info("Running Job");
            try
            {
                RunInterface();
            }
            catch (Exception e)
            {
                _logger.Error(e, "Error running the job");
            }
        }
    }
}
