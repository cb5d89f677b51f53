/*
 * Builds one process-wide Ninject kernel and exposes static helpers to resolve services from it.
 * The static constructor registers every binding up front, then loads modules from this assembly
 * and other modules and sets up mapping profiles. InitializeDatabaseAndSystem must run once at
 * startup: outside testing mode it stops change notifications, initializes the data layer, binds
 * licensing and security as singletons and restarts notifications. In every mode it then fixes the
 * thread cultures and picks a localization helper. ResetLoggedInUser later swaps in the session
 * object, so anything resolved afterwards receives that session.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using AutoMapper;
using Ninject;
using Ninject.Parameters;
using NLog;
using Galtefen.Charm.Common.TaxCalculation;
using Galtefen.Charm.Configuration;
using Galtefen.Charm.Objects.Stats;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.DataAccess.Repositories;
using Galtefen.JSMS.Business.DataAccess.Repositories.Reporting.Financial;
using Galtefen.JSMS.Business.Database;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.FiscalDocuments.QueueingService;
using Galtefen.JSMS.Business.FiscalDocuments.Services;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.JSMS.Business.Infrastructure;
using Galtefen.JSMS.Business.Services.Analytics;
using Galtefen.JSMS.Business.Services.ChangeNotification;
using Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3;
using Galtefen.JSMS.Business.Services.Compliance;
using Galtefen.JSMS.Business.Services.ControlCodeGenerator;
using Galtefen.JSMS.Business.Services.Couch;
using Galtefen.JSMS.Business.Services.Couch.LookupsSync;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Licensing;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.ProductLocations;
using Galtefen.JSMS.Business.Services.Promotions;
using Galtefen.JSMS.Business.Services.PuntaCarretas;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers.DspFerma;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services.CharmPrinting;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services.WindowsPrinting;
using Galtefen.JSMS.Business.Services.ShopperTrak;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing;
using Galtefen.JSMS.Business.Services.Tax;
using Galtefen.JSMS.Business.Services.UltraPOSInterface;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.DataAccess.Reports.Compliance;

namespace Galtefen.JSMS.Business
{
    /// <summary>
    /// Bindings of service layer and others to interfaces, so that they can be resolved by the DI container
    /// </summary>
    public static class ServiceLocator
    {
        /// <summary>
        /// The single container behind every Resolve call; created once in the static constructor
        /// and changed afterwards only through Rebind calls.
        /// </summary>
        static IKernel _kernel;
        private static Logger _logger;


        /// <summary>
        /// The current culture display preference.  Retrieved from system settings, if it's available, null otherwise
        /// </summary>
        public static string CurrentLocalization { get; set; }

        /// <summary>
        /// Copied from the configured culture in InitializeDatabaseAndSystem; false until that
        /// method has run.
        /// </summary>
        public static bool ForcingUSDForCurrency { get; set; }

        /// <summary>
        /// Runs once, before the first use of any static member, so all of these bindings exist
        /// before anything is resolved. Bindings without a scope are transient in Ninject, so each
        /// resolution builds a new instance.
        /// </summary>
        static ServiceLocator()
        {
            _logger = NLog.LogManager.GetCurrentClassLogger();

            /*****************************************************************************/
            /*********************  Singletons  Basic Services and config *********************/
            /*****************************************************************************/
            _kernel = new Ninject.StandardKernel();

            // ToConstant hands out this same shared configuration object on every resolution.
            _kernel.Bind<ICharmConfigurationService>().ToConstant(CharmConfigurationService.Shared);

            // Transient, so each Get returns a fresh DatalayerManager.
            _kernel.Bind<DatalayerManager>().To<DatalayerManager>();
            _kernel.Bind<IAppState>().ToConstant<AppState>(new AppState()); //singleton, one app state definition per app run



            _kernel.Bind<ISettingsCoordinator>().To<SettingsCoordinator>();
            _kernel.Bind<ISecurityAccessManager>().To<SecurityAccessManager>();
            // Every consumer shares AutoMapper's static engine, which LookupsSyncMappingProfiles
            // configures at the end of this constructor.
            _kernel.Bind<IMappingEngine>().ToConstant<IMappingEngine>(Mapper.Engine); //singleton
            _kernel.Bind<ICouchInterface>().To<CouchInterface>();
            _kernel.Bind<ICouchSyncService>().To<CouchSyncService>();
            _kernel.Bind<ISecurityData>().To<DataAccess.SecurityData>();
            _kernel.Bind<ICurrencyExchangeRatesRepository>().To<CurrencyExchangeRatesRepository>();


            //stateless
            _kernel.Rebind<ILocalizationHelper>().To<USLocalizationHelper>().InSingletonScope();
            // Singleton scope: the first resolution creates the instance and every later one
            // reuses it.
            _kernel.Bind<IDefaultLocationService>().To<DefaultLocationService>().InSingletonScope();
            _kernel.Bind<IWindowsPrinterEnumerator>().To<WindowsPrinterEnumerator>().InSingletonScope();

            //Per request stuff 
            //if service object needs something from the DI container scoped to a particular busybox session this is the type of binding you want

            _kernel.Bind<CharmIdentity>().ToProvider<CurrentCharmIdentityProvider>();   /*DEPRECATED*/
            // The provider decides the concrete printing service on each resolution;
            // ResetBindingsToServerMode replaces this with a fixed CharmPrintingService.
            _kernel.Bind<IReceiptPrintingService>().ToProvider<ReceiptPrintingServiceProvider>();

            _kernel.Bind<IXtraReportReceiptPrinter>().To<XtraReportReceiptPrinter>();       /*DEPRECATED*/
            _kernel.Bind<IReportTemplateRepository>().To<ReportTemplateRepository>();       /*DEPRECATED*/

            _kernel.Bind<ISpoolerFiscalReceiptPrinter>().To<SpoolerFiscalReceiptPrinter>();
            _kernel.Bind<ISpoolerFiscalRepository>().To<SpoolerFiscalRepository>();

            _kernel.Bind<IDspFermaReceiptPrinter>().To<DspFermaReceiptPrinter>();

            //scoped by the service owner, not per call
            _kernel.Bind<ShutdownToken>().To<ShutdownToken>().InSingletonScope();
            _kernel.Bind<ICurrentCultureProvider>().To<CurrentCultureProvider>();
            // The tax calculator is built by its provider each time it is resolved, not bound to a
            // fixed class.
            _kernel.Bind<Charm.Common.TaxCalculation.ITaxCalculator>().ToProvider<Services.Tax.TaxCalculatorProvider>();
            _kernel.Bind<IRealtimeSystemSettingProvider>().To<RealtimeSystemSettingProvider>();
            _kernel.Bind<ISystemSettingsManager>().To<SystemSettingsManager>();
            _kernel.Bind<IUltraWebServiceWrapper>().To<UltraWebServiceWrapper>();

            //per service block request lifetime scoping
            _kernel.Bind<ICashDrawerRepository>().To<CashDrawerRepository>();

            _kernel.Bind<IFinancialDataReportRepository>().To<FinancialDataReportRepository>();

            _kernel.Bind<ITenderTypeService>().To<TenderTypeService>();
            _kernel.Bind<IComplianceRepository>().To<ComplianceRepository>();
            _kernel.Bind<IComplianceTriggerCheckService>().To<ComplianceTriggerCheckService>();

            _kernel.Bind<IFiscalDocumentConfigProvider>().ToProvider<FiscalDocumentConfigProviderProvider>();
            _kernel.Bind<IFiscalDocumentGeneratingService>().ToProvider<FiscalDocumentGeneratingServiceProvider>();
            _kernel.Bind<IFiscalDocumentGeneratingQueueService>().ToProvider<FiscalDocumentGeneratingQueueServiceProvider>();
            // ToProvider resolves the provider type from the kernel, so binding it as a singleton
            // makes every IFiscalDocumentGeneratingQueueService resolution go through one shared
            // provider instance and whatever state it keeps.
            _kernel.Bind<FiscalDocumentGeneratingQueueServiceProvider>().ToSelf().InSingletonScope();
            _kernel.Bind<IFiscalDocumentNumberingService>().To<FiscalDocumentNumberingService>();

            // One ServerState object for the whole process.
            _kernel.Bind<ServerState>().To<ServerState>().InSingletonScope();

            // A single replication runner is shared by every caller.
            _kernel.Bind<IReplicationV3Store2CloudRunner>().To<ReplicationV3Store2CloudRunner>().InSingletonScope();

            _kernel.Bind<IControlCodeGeneratorService>().To<ControlCodeGeneratorService>();


            _kernel.Bind<IPromotionsImportExportService>().To<PromotionsImportExportService>(); 

            _kernel.Bind<IComplianceReportRepository>().To<ComplianceReportRepository>();

            _kernel.Bind<MaskInfoHelper>().To<MaskInfoHelper>();
            _kernel.Bind<AllowedCombinationsHelper>().To<AllowedCombinationsHelper>();

            // Loads every NinjectModule defined in this assembly, adding their bindings to the
            // ones above.
            _kernel.Load(Assembly.GetExecutingAssembly());
            // the Point device's command and network interfaces (003), which Services/Verifone hands out
            _kernel.Load(new Galtefen.Verifone.Module());

            _kernel.Bind<IShopperTrakInterfaceRepository>().To<ShopperTrakInterfaceRepository>();

            _kernel.Bind<IPuntaCarrestasInterfaceRepository>().To<PuntaCarrestasInterfaceRepository>();

            // Must be a singleton: InitializeDatabaseAndSystem resolves it separately for
            // StopNotify and StartNotify, and both calls have to reach the same instance.
            _kernel.Bind<DatabaseChangeNotificationProvider>().To<DatabaseChangeNotificationProvider>().InSingletonScope();
            
            /*****************************************************************************/
            /************************ Child Module Bindings ******************************/
            /*****************************************************************************/
            CreditCardProcessing.GiftCardService.Module.RegisterServices(_kernel);
            // Receives the kernel as well as the AutoMapper configuration, so its profiles can
            // resolve services while mapping.
            LookupsSyncMappingProfiles.Configure(Mapper.Configuration, _kernel);
            
        }


        /// <summary>
        /// Contains only a trace; calling it forces the static constructor to run, registering all
        /// bindings at a chosen point.
        /// </summary>
        public static void Init()
        {
            _logger.Trace("Init");
        }

        /// <summary>
        /// Sets the shared IAppState back to server mode and rebinds the printing service directly,
        /// replacing the provider-based binding.
        /// </summary>
        public static void ResetBindingsToServerMode()
        {
            //used by tests to reset bindings that were forced into client mode by the service host
            _kernel.Get<IAppState>().IsServer = true;
            //Anything that needs reseting here add here... 
            _kernel.Rebind<IReceiptPrintingService>().To<CharmPrintingService>();
        }

        /// <summary>
        /// Sets the culture for the calling thread and the default for threads that have no culture
        /// of their own, so formatting is the same on any thread.
        /// </summary>
        static private void SetCurrentCultureInfo( System.Globalization.CultureInfo info )
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = info;
            System.Threading.Thread.CurrentThread.CurrentCulture = info;
            CultureInfo.DefaultThreadCurrentCulture = info;
            CultureInfo.DefaultThreadCurrentUICulture = info;
        }


        /// <summary>
        /// Initializes objects that have to be created once and only once for the app pool.
        /// </summary>
        public static void InitializeDatabaseAndSystem(bool testingMode = false)
        {
            
            // Testing mode skips the database, licensing, security and change notification setup
            // but still configures culture and localization below.
            if (!testingMode)
            {
                (_kernel.Get<DatabaseChangeNotificationProvider>()).StopNotify().Wait();

                // Notifications are stopped and awaited before the data layer is initialized;
                // StartNotify then runs only after security is initialized, using the resolved
                // IDataLayer.
                _kernel.Get<DatalayerManager>().Initialize();

                // Rebind replaces any earlier ILicensingManager binding; License() resolves this
                // singleton.
                _kernel.Rebind<ILicensingManager>().To<LicensingManager>().InSingletonScope(); //singleton
                _kernel.Rebind<ISecurityManager>().To<SecurityManager>().InSingletonScope();
                //This needs to go at the end because the first one uses it and it creates a circular reference problem
                _kernel.Get<ISecurityManager>().Initlialize();

                (_kernel.Get<DatabaseChangeNotificationProvider>()).StartNotify(_kernel.Get<IDataLayer>());
            }

            //Set Culture (DATE AND NUMBER FORMATS )
            CharmCultureInfo cultureInfo = _kernel.Get<ICurrentCultureProvider>().GetConfiguredCulture();

            try
            {
                // Any exception from reading the setting or registering it is caught and ignored,
                // so a missing key does not stop startup.
                ExceptionReporter.RegisterSystemSettingDefaults(_kernel.Get<IRealtimeSystemSettingProvider>().getSetting(SettingKeys.skCharmAPIKey).value);
            }
            catch { }
            


            // From here on every resolution of ICharmCultureInfo returns this one object;
            // GetCurrentCulture instead asks the provider again.
            _kernel.Rebind<ICharmCultureInfo>().ToConstant(cultureInfo);

            ForcingUSDForCurrency = cultureInfo.ForceUSDCurrency;


            // If Windows does not know the configured culture, the catch logs a warning and falls
            // back to en-US.
            try
            {
                SetCurrentCultureInfo(cultureInfo.CultureInfo);
            }
            catch (System.Globalization.CultureNotFoundException)
            {
                //This is undoubtedly a result of the have .net 3.5 client app requirement when there are not languages installed
                //Its not insurmountable, but we let'em know about it for now.
                _logger.Warn("Culture " + cultureInfo.CultureString + " not found in windows, reverting to en-US");
                SetCurrentCultureInfo(new CultureInfo("en-US"));
            }


            // Logs the cultures actually in force, which shows whether the en-US fallback was
            // taken.
            _logger.Info("Winning Culture is {0}/{1} ", CultureInfo.CurrentCulture.Name, CultureInfo.CurrentUICulture.Name);

            // Chooses the localization helper from the configured culture string, replacing the
            // USLocalizationHelper bound in the static constructor. For example, "es-CL" gets
            // ColombiaLocalizationHelper, while "es-UY" or an unlisted string such as "fr-FR" gets
            // USLocalizationHelper.
            switch (cultureInfo.CultureString)
            {
                // es-CO and es-CL are the only cases that bind ColombiaLocalizationHelper.
                case "es-CO":
                    _kernel.Rebind<ILocalizationHelper>().To<ColombiaLocalizationHelper>().InSingletonScope();
                    break;
                case "es-PE":
                    _kernel.Rebind<ILocalizationHelper>().To<USLocalizationHelper>().InSingletonScope();
                    break;
                case "es-CL":
                    _kernel.Rebind<ILocalizationHelper>().To<ColombiaLocalizationHelper>().InSingletonScope();
                    break;
                case "es-CR":
                    if (ForcingUSDForCurrency)
                        _kernel.Rebind<ILocalizationHelper>().To<USLocalizationHelper>().InSingletonScope();
                    else
                        _kernel.Rebind<ILocalizationHelper>().To<USLocalizationHelper>().InSingletonScope();

                    break;
                case "es-SV":
                    _kernel.Rebind<ILocalizationHelper>().To<USLocalizationHelper>().InSingletonScope();
                    break;
                case "es-PA":
                    _kernel.Rebind<ILocalizationHelper>().To<USLocalizationHelper>().InSingletonScope();
                    break;
                case "es-MX":
                    _kernel.Rebind<ILocalizationHelper>().To<USLocalizationHelper>().InSingletonScope();
                    break;
                case "es-DO":
                case "es-GT":
                case "es-NI":
                case "es-UY":
                    _kernel.Rebind<ILocalizationHelper>().To<USLocalizationHelper>().InSingletonScope();
                    break;
                // Any culture string not listed above, including one that fell back to en-US, ends
                // up here.
                default:
                    _kernel.Rebind<ILocalizationHelper>().To<USLocalizationHelper>().InSingletonScope();
                    break;
            }

            // Keeps the culture's date and text settings but swaps in en-US number formatting. For
            // example, with es-CO, dates stay Colombian while decimals use "." and thousands use
            // ",".
            if (cultureInfo.ForceUSDCurrency)
            {
                _logger.Info("Overriding currency format to USD");
                // Works from the thread culture chosen above, which may be the en-US fallback.
                // Clone gives a writable copy whose NumberFormat can be replaced.
                var newCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
                newCulture.NumberFormat = new CultureInfo("en-US").NumberFormat;
                SetCurrentCultureInfo(newCulture);
            }
        }

        /// <summary>
        /// Rebinds the session as a constant, so services resolved after this call get this
        /// session. Services already resolved keep the one they received.
        /// </summary>
        public static void ResetLoggedInUser(IAppSession appSession, string forceCulture = null)
        {
            ExceptionReporter.RegisterUserInfoDefaults(appSession);

            // Rebind drops the previous user's session binding before adding this one.
            _kernel.Rebind<IAppSession>().ToConstant(appSession);
            // Services that take the concrete AppSession (SAP_Ultra's interfaces) get the same one.
            if (appSession is AppSession concrete) _kernel.Rebind<AppSession>().ToConstant(concrete);

        }

        /// <summary>
        /// Ends the ExceptionReporter session; the IAppSession binding from ResetLoggedInUser stays
        /// in place.
        /// </summary>
        public static void EndSession()
        {
            ExceptionReporter.EndSession();
        }

        /// <summary>
        /// Access to the underlying kernel
        /// </summary>
        /// <returns></returns>
        public static IKernel Kernel()
        {
            // Returns the live kernel, so callers can add or replace bindings that every later
            // Resolve will see.
            return _kernel;
        }

        public static T Resolve<T>()
        {
            // Ninject throws if T has no binding and cannot be built implicitly.
            return _kernel.Get<T>();
        }

        public static T ResolveWithParameter<T>(string name, object obj)
        {
            // The final true makes the argument inherited, so objects created for T's own
            // dependencies can also take a constructor parameter with this name.
            return _kernel.Get<T>(new ConstructorArgument(name, obj, true));
        }

        /// <summary>
        /// Non-generic form for callers that have the type only at run time.
        /// </summary>
        public static object ResolveService(Type service)
        {
            return _kernel.Get(service);
        }

        public static void Inject(object instance)
        {
            // Fills injectable members on an object that was created outside the kernel.
            _kernel.Inject(instance);
        }

        public static JSMSLicense License()
        {
            // Resolves ILicensingManager, which InitializeDatabaseAndSystem binds as a singleton
            // LicensingManager when not in testing mode.
            return _kernel.Get<ILicensingManager>().License;
        }


        public static ICharmCultureInfo GetCurrentCulture()
        {
            // Asks ICurrentCultureProvider for the configured culture each time, rather than
            // returning the ICharmCultureInfo constant bound during initialization.
            return _kernel.Get<ICurrentCultureProvider>().GetConfiguredCulture();
        }

    }
}
