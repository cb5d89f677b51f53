using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Server.ServiceDiscovery;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Xunit;

namespace Charm.Tests.Cli
{
    /// <summary>
    /// "charmc findservers" against a store server's discovery (ServiceDiscoveryHostService on its
    /// UDP port 10173, run here on the store's database). In the Business collection, whose server
    /// tests run the same service on the same port.
    /// </summary>
    [Collection("Business")]
    public class FindServersTests
    {
        [Fact]
        public void FindserversListsTheRunningServerWithItsKeyAndStoreName()
        {
            using (var charmc = new Charmc())
            {
                AppSession session;
                using (var uow = charmc.Open())
                {
                    new SystemSetting(uow) { setting = SettingKeys.skCharmAPIKey, value = "key-cli-9" };
                    new SystemSetting(uow) { setting = SettingKeys.skSystemStoreName, value = "Harbor Store" };
                    var user = new User(uow) { UserName = "system", Password = "" };
                    uow.CommitChanges();
                    session = new AppSession(uow.DataLayer, user, null, charmc.ConnectionString);
                }

                WaitForDiscoveryPortToBeFree();
                var host = new ServiceDiscoveryHostService(session, new SettingsCoordinator(session));
                host.Start();
                try
                {
                    var result = charmc.Run(null, "findservers");

                    Assert.True(result.ExitCode == 0, result.ToString());
                    Assert.Contains("Found 1 Server(s)", result.Output);
                    Assert.Matches(@"key-cli-9 \S+ Harbor Store ", result.Output);
                }
                finally
                {
                    host.Stop();
                }
            }
        }

        /// <summary>
        /// The host takes the port in its own thread, where a port in use would end the process; a
        /// host stopped before keeps it until its socket is collected.
        /// </summary>
        private static void WaitForDiscoveryPortToBeFree()
        {
            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    new UdpClient(10173).Close();
                    return;
                }
                catch (SocketException) when (attempt < 20)
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(250);
                }
            }
        }
    }
}
