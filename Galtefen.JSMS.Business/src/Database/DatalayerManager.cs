/*
 * Turns the configured connection settings into a SQL Server connection string and publishes the
 * resulting XPO data layer and a ServerConnectionInfo through Ninject rebinding. For the JSMS
 * server type it asks an IntegrationServiceProxy for an encrypted string and decrypts it. For
 * other types it assembles the string from the location, database, user and password.
 * RunMigrations applies schema migrations over a plain SqlConnection and then writes the newest
 * schema version and any recorded error codes into the shared ServerState. TestConnection repeats
 * the same resolution plus a trial connect without touching the kernel, and reports how far it
 * got.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using NLog;
using Galtefen.Charm.Configuration;
using Galtefen.Charm.Configuration.Config;
using Galtefen.Charm.Objects.Stats;
using Galtefen.JSMS.Business.Database.MigrationService;
using Galtefen.JSMS.Business.Helpers.Framework;

namespace Galtefen.JSMS.Business.Database
{
    public class DatalayerManager
    {
        
        /// <summary>
        /// Kernel that Initialize rebinds; each call replaces the earlier bindings rather than
        /// adding to them.
        /// </summary>
        Ninject.IKernel _kernel;
        ICharmConfigurationService _configService;
        /// <summary>
        /// Shared state that RunMigrations fills with LatestMigration and MigrationErrors.
        /// </summary>
        ServerState _state;
        static NLog.Logger _logger = LogManager.GetCurrentClassLogger();
        
        public DatalayerManager(Ninject.IKernel kernel, ICharmConfigurationService configService, ServerState state)
        {
            _kernel = kernel;
            this._configService = configService;
            _state = state;
        }

        /// <summary>
        /// The proxy is first bound to a null constant so that resolving it yields null outside the
        /// JSMS server type; the JSMS branch then replaces that with a type binding.
        /// </summary>
        public void Initialize()
        {
            // ReSharper disable once AssignNullToNotNullAttribute

            _kernel.Rebind<Services.IntegrationServiceProxy>().ToConstant(default(Services.IntegrationServiceProxy));
            ServerConnectionInfo info = new ServerConnectionInfo();
            string xpoConnectionString = "";

            if ( _configService.Config.Connection.DatabaseServerType ==  CharmConnectionConfig.DatabaseServerTypes.JSMS)
            {
                Services.IntegrationServiceProxy ssd = new Services.IntegrationServiceProxy(_configService.Config.Connection);
                _kernel.Rebind<Services.IntegrationServiceProxy>().To<Services.IntegrationServiceProxy>();
                // The proxy's reply is decrypted before use; TestConnection makes the same call
                // with the same key, so the two must change together.
                xpoConnectionString  = Encryption.Decrypt( ssd.connectionString(), true, "YOUR_ENCRYPTION_KEY");
                
                // Only the JSMS branch marks the info as connecting to a server; otherwise
                // ConnectingToServer stays false.
                info.ConnectingToServer = true;
            }
            else
            {
                xpoConnectionString = GetXpoConnectionString(_configService.Config.Connection);
            }

            info.XpoConnectionString = xpoConnectionString;

            JSMSDatabase db = new JSMSDatabase();
            // Pooling comes from the connection config; the two false flags are passed unchanged.
            db.connectDataLayer(xpoConnectionString, false, false, _configService.Config.Connection.Pooling);

            // ToConstant makes every resolution of IDataLayer return this one instance until the
            // next Initialize.
            _kernel.Rebind<IDataLayer>().ToConstant(db.dataLayer);
            _kernel.Rebind<ServerConnectionInfo>().ToConstant(info);
        }

  
        public void RunMigrations()
        {
            RunMigrations( _configService.Config.Connection );
        }

        public void RunMigrations(CharmConnectionConfig appSettings)
        {
            _logger.Trace("Running Migrations on {0}", appSettings);

            // Removes an XPO provider segment if one is present, since SqlConnection rejects that
            // keyword; the string from GetXpoConnectionString is built without it.
            string xpoCOnnection = GetXpoConnectionString(appSettings).Replace("XpoProvider=MSSqlServer;","");
            MigrationRunner.DoMigrations(xpoCOnnection);

            using (SqlConnection conn = new SqlConnection(xpoCOnnection))
            {
                conn.Open() ;

                // Takes the newest row by TimeStamp; Dapper returns null here when SchemaInfo has
                // no rows.
                _state.LatestMigration = conn.ExecuteScalar<string>("select top 1 Version from SchemaInfo order by TimeStamp desc");

                var errors = conn.Query<SchemaInfoErrors>("select * from SchemaInfoErrors", buffered: true).ToList();

                // Codes are joined with semicolons, so E1 and E2 become "E1;E2"; no rows gives an
                // empty string.
                _state.MigrationErrors = string.Join(";", errors.Select(r => r.ErrorCode));
            }
        }


        public void RunIndexOptimize()
        {
            using (SqlConnection conn = new SqlConnection(GetXpoConnectionString(_configService.Config.Connection).Replace("XpoProvider=MSSqlServer;", "")))
            {
                conn.Open();
                SqlCommand comm = new SqlCommand("");
            }
            
        }
        /// <summary>
        /// LastSuccessfullStep is "none" when resolving the string fails and "Resolve Connection
        /// String" when it resolves but the connect fails; success sets only Errored to false.
        /// </summary>
        public DataLayerSettingsTestResults TestConnection( CharmConnectionConfig settings)
        {
            string xpoConnectionString = "";
            

            try
            {
                _logger.Trace("Testing Connection with {0}", settings);
                
                if (settings.DatabaseServerType == CharmConnectionConfig.DatabaseServerTypes.JSMS )
                {
                    Services.IntegrationServiceProxy ssd = new Services.IntegrationServiceProxy(settings);
                    xpoConnectionString = Encryption.Decrypt(ssd.connectionString(), true, "YOUR_ENCRYPTION_KEY");
                }
                else
                {
                    xpoConnectionString = GetXpoConnectionString(settings);
                }
                _logger.Trace("Connection String resolved");

            }catch(Exception ex)
            {
                return new DataLayerSettingsTestResults()
                {
                    ErrorMessage = ex.Message,
                    Errored = true,
                    ExceptionDetails = ex,
                    LastSuccessfullStep = "none"
                };
            }
            
            try
            {
                // The session is disposed straight after Connect, so the test holds no open
                // connection.
                using (Session testSession = new Session() { ConnectionString = xpoConnectionString })
                {
                    testSession.Connect();
                }
            }
            catch (Exception ex)
            {
                return new DataLayerSettingsTestResults()
                {
                    ErrorMessage = ex.Message,
                    Errored = true,
                    ExceptionDetails = ex,
                    LastSuccessfullStep = "Resolve Connection String"
                };
            }

            return new DataLayerSettingsTestResults() { Errored = false };
            

        }

        
        /// <summary>
        /// Values are concatenated as given, with no XpoProvider key and with
        /// TrustServerCertificate enabled.
        /// </summary>
        private string GetXpoConnectionString(CharmConnectionConfig settings)
        {
            return "data source=" + settings.DatabaseLocation + ";initial catalog=" + settings.DatabaseName + ";user id=" + settings.DatabaseUser + ";password=" + settings.DatabasePassword + ";TrustServerCertificate=true; ";
        }
    }
    /// <summary>
    /// Dapper fills ErrorCode from the column of the same name; other columns are ignored.
    /// </summary>
    public class SchemaInfoErrors
    {
        public string  ErrorCode { get; set; }
    }
}


namespace Galtefen.JSMS.Business.Database
{
    public class DataLayerSettingsTestResults
    {
        public bool Errored { get; set; }
        public string ErrorMessage { get; set; }
        public string LastSuccessfullStep { get; set; }

        public Exception ExceptionDetails { get; set; }
    }
}
