using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Text;
using Galtefen.Charm.Configuration;
using Galtefen.Charm.Configuration.Config;
using Galtefen.Charm.Objects.Stats;
using Galtefen.JSMS.Business;
using Ninject;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Services.ChangeNotification;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Server.OwinSelfHosting;
using Xunit;

namespace Charm.Tests.Server
{
    /// <summary>
    /// The store server's Web API hosted in-process on a free port of 127.0.0.1, over a SQLite
    /// file (the XPO stand-in) in a temporary CHARM_DB_DIR. The system is set up as the server's
    /// StartApplication does after its migrations (which end at SQL Server on SQLite):
    /// InitializeDatabaseAndSystem, the system session as the logged-in user, server-mode bindings.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public const string UserName = "cashier";
        public const string Password = "pw-1";

        public readonly string Dir = Path.Combine(Path.GetTempPath(), "charm-srv-" + Guid.NewGuid().ToString("N"));
        public readonly string BaseAddress;
        public readonly IAppSession SystemSession;
        private readonly IDisposable _host;
        private readonly CharmConnectionConfig _previousConnection;

        public ServerFixture()
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("CHARM_DB_DIR", Dir);
            _previousConnection = CharmConfigurationService.Shared.Config.Connection;
            var connection = CharmConfigurationService.Shared.Config.Connection = new CharmConnectionConfig();
            ServiceLocator.Kernel().Rebind<ICharmConfigurationService>().ToConstant(CharmConfigurationService.Shared);
            connection.DatabaseServerType = CharmConnectionConfig.DatabaseServerTypes.MsSqlServer;
            connection.DatabaseLocation = "localhost";
            connection.DatabaseName = "charmserver";

            // ServerState's constructor reads Assembly.GetEntryAssembly(), which is null in xunit's test
            // application domain (in charmserver.exe it is the server); the data layer only keeps it.
            ServiceLocator.Kernel().Rebind<ServerState>().ToConstant((ServerState)FormatterServices.GetUninitializedObject(typeof(ServerState)));
            ServiceLocator.InitializeDatabaseAndSystem();
            ServiceLocator.ResetLoggedInUser(ServiceLocator.Resolve<IAppState>().systemSession);
            ServiceLocator.ResetBindingsToServerMode();
            SystemSession = ServiceLocator.Resolve<IAppSession>();

            using (var uow = SystemSession.BeginUnitOfWork())
            {
                new User(uow) { UserName = UserName, Password = Password, Name = "Ana Cashier" };
                uow.CommitChanges();
            }

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseAddress = "http://127.0.0.1:" + port + "/";
            _host = WebApiHost.Start(BaseAddress, ServiceLocator.Kernel());
        }

        /// <summary>A client as the POS sends it (017 ServerRestInterface): Basic user:pass, JSON.</summary>
        public HttpClient Client(string userName = UserName, string password = Password)
        {
            var client = new HttpClient { BaseAddress = new Uri(BaseAddress), Timeout = TimeSpan.FromSeconds(30) };
            if (userName != null)
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic",
                    Convert.ToBase64String(Encoding.ASCII.GetBytes(userName + ":" + password)));
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            return client;
        }

        public static StringContent Json(string json)
        {
            return new StringContent(json, Encoding.UTF8, "application/json");
        }

        public void Dispose()
        {
            _host.Dispose();
            // the system start's change-notification poll would keep running into the unload of the test domain
            ServiceLocator.Resolve<DatabaseChangeNotificationProvider>().StopNotify().Wait(TimeSpan.FromSeconds(10));
            CharmConfigurationService.Shared.Config.Connection = _previousConnection;
        }
    }

    [CollectionDefinition("Server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
