/*
 * Hosts the server's WCF service as one shared instance and drives server startup and shutdown. In
 * ServiceStarted the application layer is brought up: database migrations, a system session, model
 * upgrades, server-mode bindings and printer setup. The sub-services, ending with the job
 * scheduler, start only if that produced both a session and app state. Stopping works through them
 * with the scheduler first. Log lines pushed through the static LogMethod go into a capped
 * in-memory queue that clients page through by id, and the remaining interface methods read or
 * rewrite cloud settings and restart the matching sub-service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Database;
using Galtefen.JSMS.Business.Infrastructure;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Interfaces.Services.v11;
using Galtefen.JSMS.Business.Printers;
using Galtefen.JSMS.Business.Server.CharmSysCloud;
using Galtefen.JSMS.Business.Server.Common;
using Galtefen.JSMS.Business.Server.PaymentProcessing;
using Galtefen.JSMS.Business.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Application;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services.CharmPrinting;
using Galtefen.JSMS.Business.Services.Validators;

namespace Galtefen.JSMS.Business.Server
{
	/// <summary>
	/// InstanceContextMode.Single makes WCF route every call to this one object. Concurrent callers
	/// therefore share _messages, and the locks in the log methods serialize access to it.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ServerService : HostedServiceBase<IServerServiceInterface>, IServerServiceInterface
    {
        private static NLog.Logger _logger = NLog.LogManager.GetLogger("charm.server");

        /// <summary>
        /// Created lazily by Instance and null until then, which is the condition LogMethod checks.
        /// </summary>
        private static ServerService _instance;

        /// <summary>
        /// Private, so Instance is the only way to create the service. The host is started from
        /// here, so the first read of Instance does that work while holding the type lock.
        /// </summary>
        private ServerService()
        {
            ServiceName = "Charm Server Service";
            Uri = "http://localhost:8080/JSMS";
            
            StartHost();
        }

        #region FIELDS

        private ServiceHost _serviceHost;
        private ApplicationManager _appManager;
        private AppSession _appSession;
        /// <summary>
        /// Next log id. It only grows, so a client can ask for everything after the last id it saw.
        /// </summary>
        private int _logId;
        private ServerPaymentProcessingService _paymentProcessing;
        private IntegrationServiceHostService _integrationServiceHostService;
        private CloudService _cloudService;
        private CouchService _couchService;
        private CharmSysCloudService _charmSysCloudService;
        private ScheduleRunner _scheduleRunner;
        private ServiceDiscovery.ServiceDiscoveryHostService _serviceDiscoveryHostService;
        private IAppState _appState;

        /// <summary>
        /// Holds at most the 250 newest entries and is guarded by lock(this).
        /// </summary>
        private Queue<ServerLogMessageDTO> _messages = new Queue<ServerLogMessageDTO>();

        #endregion

        public static ServerService Instance
        {
            get
            {
                // Locking on the type means concurrent first reads create a single instance; every
                // later read also takes the lock.
                lock (typeof(ServerService))
                {
                    if (_instance == null)
                    {
                        _instance = new ServerService();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>
        /// Static entry point for log output. Messages that arrive before Instance has first been
        /// read are dropped, not buffered.
        /// </summary>
        public static void LogMethod(string level, string message, string exception)
        {
            if (_instance != null)
            {
                _instance.AddLogMessage(level, message, exception);
            }
        }

        /// <summary>
        /// A non-blank exception text becomes its own entry right after the message, with the next
        /// id. With _logId at 10, that adds ids 10 and 11 and leaves _logId at 12. The oldest
        /// entries are then dropped until 250 remain, so after 300 single entries the queue holds
        /// ids 50 to 299.
        /// </summary>
        private void AddLogMessage(string level, string message, string exception)
        {
            lock (this)
            {
                _messages.Enqueue(new ServerLogMessageDTO
                {
                    Id = this._logId++,
                    Message = message,
                    Level = level,
                    TimeStamp = DateTime.Now
                });

                if (!string.IsNullOrWhiteSpace(exception))
                    _messages.Enqueue(new ServerLogMessageDTO
                    {
                        Id = this._logId++,
                        Message = exception,
                        Level = level,
                        TimeStamp = DateTime.Now
                    });

                while (_messages.Count > 250)
                {
                    _messages.Dequeue();
                }
            }
        }

        protected override void ServiceDoWork()
        {
            base.ServiceDoWork();
        }

        protected override void ServiceStarted()
        {
            StartApplication();
            if (_appSession != null && _appState != null)
                StartSubServices();
            // The base class's ServiceStarted runs only after the application and any sub-services
            // are up.
            base.ServiceStarted();
        }

        private void StartApplication()
        {
            _logger.Info("Initializing Application");
            try
            {
                var dbMgr = ServiceLocator.Resolve<DatalayerManager>();
                // _appState is assigned before any step that can throw, so it can be set even when
                // the rest of startup fails.
                _appState = ServiceLocator.Resolve<IAppState>();

                // Order matters here. The schema is migrated before the database and system are
                // initialized, and the system session that the later steps and sub-services
                // receive is opened only after both.
                dbMgr.RunMigrations();

                ServiceLocator.InitializeDatabaseAndSystem();
                
                _appSession = ServiceLocator.Resolve<ISecurityManager>().BeginSystemSession();
                ServiceLocator.ResetLoggedInUser(_appSession);

				// A model upgrade failure is logged and swallowed, so the server still starts with
				// the models as they are.
				try
				{
                    ServiceLocator.Resolve<ModelMigrator>().UpgradeModels(false);
				}
				catch (Exception ex)
				{
					_logger.Error(ex, "Error while trying to upgrade models");
				}


                ServiceLocator.Kernel().Rebind<IApplicationManager>().ToConstant(_appManager);

                ServiceLocator.ResetBindingsToServerMode();

                new printerConfigManager().ConfigureServerPrinters(_appSession);
                CharmPrintingService.ConvertPrintersIfNeeded(_appSession);
            }
            catch (Exception ex)
            {
                // Any failure here is logged only; StartSubServices is skipped when no session
                // was created.
                _logger.ErrorException(string.Format("Error when starting application: {0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// Payment processing is started and bound as the kernel's payment service before the
        /// integration host is built, and the host is given that same instance. The scheduler is
        /// resolved from the container and started last, so its jobs begin only after the other
        /// services are running.
        /// </summary>
        private void StartSubServices()
        {
            _paymentProcessing = new ServerPaymentProcessingService(_appSession);
            _paymentProcessing.Start();

            ServiceLocator.Kernel().Rebind<Interfaces.Contracts.IPaymentProcessingService>().ToConstant(_paymentProcessing);

            _integrationServiceHostService = new IntegrationServiceHostService(_appManager, _paymentProcessing);
            _integrationServiceHostService.Start();

            _cloudService = new CloudService(_appSession);
            _cloudService.Start();

            _charmSysCloudService = new CharmSysCloudService(_appSession);
            _charmSysCloudService.Start();

            _serviceDiscoveryHostService = ServiceLocator.Resolve<ServiceDiscovery.ServiceDiscoveryHostService>();
            _serviceDiscoveryHostService.Start();

            _scheduleRunner = ServiceLocator.Resolve<ScheduleRunner>();
            _scheduleRunner.Start();
        }

        /// <summary>
        /// Marks the application as shutting down before anything is stopped, then stops the
        /// scheduler first so no new job firings begin during the rest of shutdown.
        /// </summary>
        private void StopSubServices()
        {
            _appState.SetShuttingDown();
            
            // Each service is stopped, nulled and timed. The null checks let a second call, or a
            // call after a partial start, skip whatever is not running.
            if(_scheduleRunner != null)
            {
                var start = DateTime.Now;
                _scheduleRunner.Shutdown();
                _scheduleRunner = null;

                // TotalSeconds covers the whole elapsed span, including stops over a minute.
                _logger.Debug("Schedule Runner  Took {0} Seconds To Stop", DateTime.Now.Subtract(start).TotalSeconds);
            }

            if (_paymentProcessing != null)
            {
                var start = DateTime.Now;
                _paymentProcessing.Stop();
                _paymentProcessing = null;

                _logger.Debug("Payment Processing Took {0} Secods To Stop", DateTime.Now.Subtract(start).TotalSeconds);
            }

            if (_integrationServiceHostService != null)
            {
                var start = DateTime.Now;
                _integrationServiceHostService.Stop();
                _integrationServiceHostService = null;

                _logger.Debug("Integration {0} Secods To Stop", DateTime.Now.Subtract(start).TotalSeconds);
            }

            if (_cloudService != null)
            {
                var start = DateTime.Now;
                _cloudService.Stop();
                _cloudService = null;

                _logger.Info("Cloud {0} Secods To Stop", DateTime.Now.Subtract(start).TotalSeconds);
            }

            if (_charmSysCloudService != null)
            {
                var start = DateTime.Now;
                _charmSysCloudService.Stop();
                _charmSysCloudService = null;

                _logger.Debug("CharmSys {0} Secods To Stop", DateTime.Now.Subtract(start).TotalSeconds);
            }
            
            if (_couchService != null)
            {
                var start = DateTime.Now;
                _couchService.Stop();
                _couchService = null;

                _logger.Debug("Couch {0} Secods To Stop", DateTime.Now.Subtract(start).TotalSeconds);
            }
            
            if (_serviceDiscoveryHostService != null)
            {
                var start = DateTime.Now;
                _serviceDiscoveryHostService.Stop();
                _serviceDiscoveryHostService = null;

                _logger.Debug("Couch {0} Secods To Stop", DateTime.Now.Subtract(start).TotalSeconds);
            }
           
        }

        protected override void ServiceStopped()
        {
            // The base class stops before the sub-services do.
            base.ServiceStopped();
            StopSubServices();
        }

        private void CheckDBForMigrations(string connectionString)
        {
        }
        #region IServerServiceInterface Members

        /// <summary>
        /// Returns a list copied under the lock, so callers can enumerate it while logging
        /// continues. Passing -1 returns every retained entry. A caller that falls more than 250
        /// entries behind only gets the newer retained ones, because the skipped entries are gone.
        /// </summary>
        public IEnumerable<ServerLogMessageDTO> GetLogMessagesSince(int i)
        {
            lock (this)
            {
                return _messages.Where(m => m.Id > i).ToList();
            }
        }

        public bool Ping()
        {
            return true;
        }

        public string GetServiceName()
        {
            return ServiceName;
        }

        public bool IsRunning()
        {
            return MyThread != null;
        }

        public ServerCloudConfigDTO GetCloudConfig()
        {
            // Relies on a successful StartApplication, since _appSession is dereferenced directly.
            // Missing settings come back as false and empty strings.
            return new ServerCloudConfigDTO
            {
                ImageSyncEnabled = _appSession.settings.system.getSettingAsBool(SettingKeys.skCloudServiceImageSyncEnabled, false),
                ImageSyncAccessKey = _appSession.settings.system.getSettingAsString(SettingKeys.skCloudServiceImageSyncAccessKey, ""),
                ImageSyncSecretKey = _appSession.settings.system.getSettingAsString(SettingKeys.skCloudServiceImageSyncSecretKey, ""),
                ImageSyncBucketName = _appSession.settings.system.getSettingAsString(SettingKeys.skCloudServiceImageSyncBucketName, "")
            };
        }

        public void SetCloudConfig(ServerCloudConfigDTO dto)
        {
            // Writes all four settings before restarting the cloud service, so the restart happens
            // after the new values are stored. It needs the sub-services running, because only
            // StartSubServices sets _cloudService and StopSubServices clears it.
            SettingsManager settings = _appSession.settings.system;

            settings.setSetting(SettingKeys.skCloudServiceImageSyncEnabled, dto.ImageSyncEnabled);
            settings.setSetting(SettingKeys.skCloudServiceImageSyncAccessKey, dto.ImageSyncAccessKey);
            settings.setSetting(SettingKeys.skCloudServiceImageSyncSecretKey, dto.ImageSyncSecretKey);
            settings.setSetting(SettingKeys.skCloudServiceImageSyncBucketName, dto.ImageSyncBucketName);

            _cloudService.Stop();
            _cloudService.Start();
        }

        public ServerCharmSysCloudConfigDTO GetCharmSysCloudConfig()
        {
            return new ServerCharmSysCloudConfigDTO
            {
                ServiceUser = _appSession.settings.system.getSettingAsString(SettingKeys.skCharmSysCloudServiceUser, ""),
                ServiceUserPassword = _appSession.settings.system.getSettingAsString(SettingKeys.skCharmSysCloudServicePassword, ""),
            };
        }

        public void SetCharmSysCloudConfig(ServerCharmSysCloudConfigDTO dto)
        {
            // Same pattern as SetCloudConfig, for the user and password pair and the CharmSys
            // cloud service.
            SettingsManager settings = _appSession.settings.system;

            settings.setSetting(SettingKeys.skCharmSysCloudServiceUser, dto.ServiceUser);
            settings.setSetting(SettingKeys.skCharmSysCloudServicePassword, dto.ServiceUserPassword);

            _charmSysCloudService.Stop();
            _charmSysCloudService.Start();
        }

      
        #endregion



       
    }
}
