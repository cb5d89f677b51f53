/*
 * Registers the server's recurring background jobs with a Quartz scheduler and then starts it. The
 * constructor builds the scheduler on a Ninject job factory. Start creates the job details, pairs
 * each with a trigger from the two interval helpers or an inline schedule, adds the
 * setting-dependent jobs and those from the three public Schedule methods, and starts the
 * scheduler last. Each trigger takes its start time from the clock when it is built, so every
 * delay counts from the Start call, not from when firing begins. ServerService calls Shutdown
 * while stopping its sub-services.
 */
using System;
using DevExpress.Xpo;
using Ninject;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Quartz;
using Quartz.Impl;
using Galtefen.JSMS.Business.Server.Jobs;
using Galtefen.JSMS.Business.Services.CharmStoreToStore;
using Galtefen.JSMS.Business.Services.InterfacesExternal.Clutch;
using Galtefen.JSMS.Business.Services.InterfacesExternal.IRSA_Arg;
using Galtefen.JSMS.Business.Services.InterfacesExternal.MagicBox_CH;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.PuntaCarretas;
using Galtefen.JSMS.Business.Services.ShopperTrak;
using Galtefen.JSMS.Business.Services.CharmSysCloud.CloudManagedEntities;
using Galtefen.JSMS.Business.Services.Validators;

namespace Galtefen.JSMS.Business.Server
{
    public class ScheduleRunner
    {
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Created once in the constructor. Start and Shutdown act on this instance, and the public
        /// Schedule methods add to it whether or not it has been started.
        /// </summary>
        private IScheduler _scheduler;
        /// <summary>
        /// Read only in Start to choose the optional jobs; a setting changed later adds or removes
        /// nothing until Start runs again.
        /// </summary>
        private ISettingsCoordinator _settings;



        public ScheduleRunner(IKernel kernel, ISettingsCoordinator settings)
        {
            // Jobs are instantiated through the Ninject kernel, so each job class's constructor
            // dependencies come from the kernel's bindings.
            var jobFactory = new Ninject.Extensions.Quartz.NinjectJobFactory(kernel);
            var sf = new Ninject.Extensions.Quartz.NinjectSchedulerFactory(jobFactory);

            // GetScheduler is asynchronous, so .Result blocks the constructor until the scheduler
            // exists; a failure surfaces here wrapped in an AggregateException.
            _scheduler = sf.GetScheduler().Result;
            _settings = settings;
        }

        #region Private Helper Methods

        /// <summary>
        /// Builds a repeat-forever simple trigger whose first firing is delayed. With (10, 3) it
        /// fires 3 seconds after this call and then every 10 minutes. It keeps Quartz's default
        /// misfire handling and priority, unlike the seconds-based helper.
        /// </summary>
        private ITrigger EveryXMinutesWithYSecondDelay(int minutes, int delayInSeconds)
        {
            return TriggerBuilder.Create()
                .WithSimpleSchedule(builder =>
                {
                    builder.WithIntervalInMinutes(minutes).RepeatForever();
                })
                .StartAt(System.DateTime.UtcNow.AddSeconds(delayInSeconds))
                .Build();
        }

        /// <summary>
        /// Seconds-based variant for the fast jobs. On a misfire, such as when no worker thread was
        /// free, missed firings are skipped and the trigger waits for its next scheduled time.
        /// Priority -1 is below Quartz's default of 5, so other triggers due at the same instant
        /// get threads first.
        /// </summary>
        private ITrigger EveryXSecondsWithYSecondDelay(int seconds, int delayInSeconds = 0)
        {
            return TriggerBuilder.Create()
                .WithSimpleSchedule(builder =>
                {
                    builder.WithIntervalInSeconds(seconds).WithMisfireHandlingInstructionNextWithExistingCount().RepeatForever();
                })
                .StartAt(System.DateTime.UtcNow.AddSeconds(delayInSeconds))
                .WithPriority(-1)
                .Build();
        }

        #endregion

        public void Start()
        {
            // JobBuilder calls without an identity get a generated unique key, so a second call to
            // Start would register another copy of every job rather than fail.
            IJobDetail jdProductCheck = JobBuilder.Create<PullProductCheckJob>().Build();
            IJobDetail jdPriceListCheck = JobBuilder.Create<PullPricelistCheckJob>().Build();
            IJobDetail jdQuickCouchSync = JobBuilder.Create<QuickCouchSyncJob>().Build();
            IJobDetail jdBackup = JobBuilder.Create<BackupJob>().Build();
            IJobDetail jdIpAddress = JobBuilder.Create<IpAddressReport>().Build();
            IJobDetail jdRollUpMaintenanceJob = JobBuilder.Create<RollUpMaintenanceJob>().Build();
            IJobDetail jdSyncFullChecks = JobBuilder.Create<SyncFullCheckJob>().Build();
            IJobDetail jdServerStateReportingJob = JobBuilder.Create<ServerStateReportingJob>().Build();
            IJobDetail jdNightlyMaintenanceJob = JobBuilder.Create<NightlyMaintenanceJob>().Build();
            IJobDetail jdClutchInterfaceRunnerJob = JobBuilder.Create<ClutchInterfaceRunner>().Build();
            IJobDetail jdCharmStoreToStoreSalesServiceJob = JobBuilder.Create<CharmStoreToStoreSalesService>().Build();
            IJobDetail jdRepV3StoreToCloudJob = JobBuilder.Create<RepV3StoreToCloudJob>().Build();
            IJobDetail jdRepV3StoreToCloudValidationJob = JobBuilder.Create<RepV3StoreToCloudValidationJob>().Build();
            IJobDetail jdEcomDownloadOrders= JobBuilder.Create<EComOrderDownloadJob>().Build();
            IJobDetail jdEComOrderTransferGenerationJob = JobBuilder.Create<EComOrderTransferGenerationJob>().Build();
            IJobDetail jdCheckForIncomingClickAndCollectTransfersJob = JobBuilder.Create<CheckForIncomingClickAndCollectTransfersJob>().Build();
            IJobDetail jdModelMigratorBackgroundJob = JobBuilder.Create<ModelMigratorBackgroundJob>().Build();
            IJobDetail jdCloudDataSyncJob = JobBuilder.Create<CloudDataSyncJob>().Build();
            IJobDetail jdRepV3DownloadJob = JobBuilder.Create<TransfersDownloadJob>().Build();
            IJobDetail jdInvoiceUserKpiValidatorJob = JobBuilder.Create<InvoiceUserKpiValidatorJob>().Build();
            IJobDetail jdCloudManagedEntitySyncJob = JobBuilder.Create<CloudManagedEntitySyncJob>().Build();


            //Realisticly, these don't really have to run that quickly, but the job needs to be rewritten 
            //to deal with multiple timestaps per line in the file before I lengthen the time frame
            _scheduler.ScheduleJob(jdRepV3StoreToCloudJob, EveryXSecondsWithYSecondDelay(2, 1));

            // Exactly one of the two transfer jobs is scheduled, and a missing setting counts as
            // false. With the setting on, the incoming click-and-collect job runs every 10 seconds
            // after a 1-second delay; otherwise the transfers download job runs every 10 minutes,
            // due at once.
            if (_settings.system.getSettingAsBool(SettingKeys.skCharmSysCloudExtSiteApiReceiveClickAndCollectTransfers, false))
            {
                _scheduler.ScheduleJob(jdCheckForIncomingClickAndCollectTransfersJob, EveryXSecondsWithYSecondDelay(10, 1));
            }
            else
            {
                // The C&C specific scheduler handles this if C&C transfers were downloaded from the cloud
                _scheduler.ScheduleJob(jdRepV3DownloadJob, EveryXMinutesWithYSecondDelay(10, 0));
            }

            _scheduler.ScheduleJob(jdCloudManagedEntitySyncJob, EveryXMinutesWithYSecondDelay(15, 0));

            // The delays stagger first firings so jobs with similar intervals do not all start
            // together. For example, the cloud data sync first runs 200 seconds after Start and
            // then every 120 minutes.
            _scheduler.ScheduleJob(jdModelMigratorBackgroundJob, EveryXMinutesWithYSecondDelay(1, 15));
            _scheduler.ScheduleJob(jdInvoiceUserKpiValidatorJob, EveryXMinutesWithYSecondDelay(10, 3));
            _scheduler.ScheduleJob(jdCloudDataSyncJob, EveryXMinutesWithYSecondDelay(120, 200));

            _scheduler.ScheduleJob(jdRepV3StoreToCloudValidationJob, EveryXMinutesWithYSecondDelay(5, 10));
            _scheduler.ScheduleJob(jdServerStateReportingJob, EveryXMinutesWithYSecondDelay(1, 1));

            _scheduler.ScheduleJob(jdEcomDownloadOrders, EveryXMinutesWithYSecondDelay(1, 10));
            _scheduler.ScheduleJob(jdEComOrderTransferGenerationJob, EveryXSecondsWithYSecondDelay(10, 1));


           
            // The product and price-list checks both repeat every minute, but they start 10 and 20
            // seconds after Start, which keeps them 10 seconds apart.
            _scheduler.ScheduleJob(jdProductCheck, EveryXMinutesWithYSecondDelay(1, 10));
            _scheduler.ScheduleJob(jdPriceListCheck, EveryXMinutesWithYSecondDelay(1, 20));

            

            _scheduler.ScheduleJob(jdClutchInterfaceRunnerJob, EveryXMinutesWithYSecondDelay(15, 13));
            _scheduler.ScheduleJob(jdQuickCouchSync, EveryXMinutesWithYSecondDelay(1, 30));
            _scheduler.ScheduleJob(jdCharmStoreToStoreSalesServiceJob, EveryXMinutesWithYSecondDelay(1, 30));
            _scheduler.ScheduleJob(jdIpAddress, EveryXMinutesWithYSecondDelay(1, 0));

            

            // Backup is checked every 10 seconds, with the first run a minute after Start. It is
            // built inline rather than with the seconds helper, so it keeps default misfire
            // handling and priority.
            _scheduler.ScheduleJob(jdBackup,
                TriggerBuilder.Create()
                .WithSimpleSchedule(builder =>
                {
                    builder.WithIntervalInSeconds(10).RepeatForever();
                })
                .StartAt(System.DateTime.UtcNow.AddSeconds(60))
                .Build());

            // Roll-up maintenance and full-check sync share one schedule: the first run is ten
            // minutes after Start, then every four hours.
            _scheduler.ScheduleJob(jdRollUpMaintenanceJob,
                TriggerBuilder.Create()
                .WithSimpleSchedule(builder =>
                {
                    builder.WithIntervalInHours(4).RepeatForever();
                })
                .StartAt(System.DateTime.UtcNow.AddMinutes(10))
                .Build());

            _scheduler.ScheduleJob(jdSyncFullChecks,
                TriggerBuilder.Create()
                .WithSimpleSchedule(builder =>
                {
                    builder.WithIntervalInHours(4).RepeatForever();
                })
                .StartAt(System.DateTime.UtcNow.AddMinutes(10))
                .Build());

            // Cron fields are seconds, minutes, hours, day of month, month and day of week, so
            // this fires at 01:30:00 every Monday in the scheduler's local time zone. With no
            // StartAt, the first run is the next Monday 01:30 after scheduling.
            _scheduler.ScheduleJob(jdNightlyMaintenanceJob,
                TriggerBuilder.Create()
                .WithCronSchedule("0 30 1 ? * MON")
                .Build());

            

            // Both helpers add to the same scheduler before it starts. Because they are public,
            // calling them again from elsewhere would add further copies under new generated keys.
            ScheduleShopperTrakJobs();

            ScheduleCalcPricingJob();

            // Each optional interface below is scheduled only when its boolean system setting is
            // true; a missing setting counts as false.
            if (_settings.system.getSettingAsBool(SettingKeys.skSystemInterfaceUltraPOSEnabled, false))
            {
                _logger.Info("Scheduling Ultra Polling Job since interface is enabled");
                IJobDetail jdUltraPollingJob = JobBuilder.Create<UltraPollingJob>().Build();
                _scheduler.ScheduleJob(jdUltraPollingJob, EveryXMinutesWithYSecondDelay(5, 10));

                _logger.Info("Scheduling Ultra File Import Job");
                IJobDetail jdUltraFileCheckingJob = JobBuilder.Create<UltraFileCheckingJob>().Build();
                // EvenHourDate(null) is the next whole hour after now, and 30 minutes are added to
                // it. A call at 09:10 therefore gives a first run at 10:30, then 14:30, 18:30 and
                // so on every four hours.
                ITrigger triggerForUltraFileCheckingJob = TriggerBuilder.Create()
                    .StartAt(DateBuilder.EvenHourDate(null).AddMinutes(30))
                    .WithSimpleSchedule(x => x.WithIntervalInHours(4).RepeatForever())
                    .Build();
                _scheduler.ScheduleJob(jdUltraFileCheckingJob, triggerForUltraFileCheckingJob);
            }

            if (_settings.system.getSettingAsBool(SettingKeys.skSystemMallInterfaceIrsaEnabled, false))
            {
                _logger.Info("Scheduling Irsa Job since interface is enabled");
                IJobDetail jdStartIrsaJob = JobBuilder.Create<IRSAInterface>().Build();
                _scheduler.ScheduleJob(jdStartIrsaJob, EveryXMinutesWithYSecondDelay(1, 0));
            }

            if (_settings.system.getSettingAsBool(SettingKeys.skSystemMallInterfaceMBEnabled, false))
            {
                _logger.Info("Scheduling Chile Airport Job since interface is enabled");
                IJobDetail jdStartChileAirportEzohubJob = JobBuilder.Create<MBInterface>().Build();
                // Unlike the other mall interface, this one polls every 10 seconds, starting 20
                // seconds after Start. It uses the seconds helper's skip-on-misfire and low
                // priority.
                _scheduler.ScheduleJob(jdStartChileAirportEzohubJob, EveryXSecondsWithYSecondDelay(10, 20));
            }

            SchedulePuntaCarretasJob();


            // Nothing registered above fires until this call, so all scheduling in Start has to
            // come before it.
            _scheduler.Start();
        }

        /// <summary>
        /// The trigger has no StartAt, so the first run is due as soon as the scheduler is running,
        /// then every five minutes.
        /// </summary>
        public void SchedulePuntaCarretasJob()
        {
            ITrigger trigger = TriggerBuilder.Create()
                .WithSimpleSchedule(builder =>
                {
                    builder.WithIntervalInMinutes(5).RepeatForever();
                })
                .Build();

            IJobDetail jobA = JobBuilder.Create<PuntaCarretasInterfaceJob>().Build();
            _scheduler.ScheduleJob(jobA, trigger);


            _logger.Info($"Punta Carretas Job {5} minutes");
        }

        /// <summary>
        /// Schedules three jobs, all due at once: the device job every minute, the SFTP import
        /// every hour, and the API job at an interval chosen on each call.
        /// </summary>
        public void ScheduleShopperTrakJobs()
        {
            // Random.Next excludes its upper bound, so the API interval is 10 to 19 minutes. The
            // chosen value is logged below, because otherwise it exists only inside the trigger.
            int apiMinute = new Random().Next(10, 20);

            ITrigger triggerDevice = TriggerBuilder.Create().WithSimpleSchedule(builder => { builder.WithIntervalInMinutes(1).RepeatForever(); }).Build();
            ITrigger triggerApi = TriggerBuilder.Create().WithSimpleSchedule(builder => { builder.WithIntervalInMinutes(apiMinute).RepeatForever(); }).Build();
            ITrigger triggerFtp = TriggerBuilder.Create().WithSimpleSchedule(builder => { builder.WithIntervalInMinutes(60).RepeatForever(); }).Build();

            IJobDetail job = JobBuilder.Create<ShopperTrakInterfaceDeviceJob>().Build();
            IJobDetail jobA = JobBuilder.Create<ShopperTrakInterfaceAPIJob>().Build();
            IJobDetail jobB = JobBuilder.Create<ShopperTrakSftpImportJob>().Build();

            _scheduler.ScheduleJob(job, triggerDevice);
            _scheduler.ScheduleJob(jobA, triggerApi);
            _scheduler.ScheduleJob(jobB, triggerFtp);
            _logger.Info($"ShopperTrak-APIJob run every {apiMinute} minutes");
        }

        /// <summary>
        /// A trigger with no schedule is a one-shot simple trigger. The pricing calculation runs
        /// once, one second after this call or as soon as the scheduler starts if that is later,
        /// and never repeats.
        /// </summary>
        public void ScheduleCalcPricingJob()
        {
            var trigger = TriggerBuilder.Create()
                .StartAt(DateBuilder.FutureDate(1, IntervalUnit.Second))
                .Build();

            IJobDetail job = JobBuilder.Create<CalcPricingJob>().Build();
            _scheduler.ScheduleJob(job, trigger);
        }

        /// <summary>
        /// Shutdown without arguments does not wait for running jobs to complete.
        /// </summary>
        public void Shutdown()
        {
		   _scheduler.Shutdown();
        }
    }
}
