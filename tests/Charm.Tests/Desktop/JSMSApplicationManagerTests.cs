using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using Galtefen.Charm.Objects.Stats;
using Galtefen.Charm.Configuration;
using Galtefen.Charm.Configuration.ConfigDataProviders;
using Galtefen.JSMS.Application;
using Galtefen.JSMS.Application.Framework.WinApplication;
using Galtefen.JSMS.Application.Login;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Application;
using Xunit;

namespace Charm.Tests.Desktop
{
    /// <summary>
    /// The desktop client's start as Program runs it: JSMSApplicationManager.RunApplication over the
    /// service locator. The forms need a screen, so the kernel hands out a form that records the
    /// run level it was asked for at and stops the run there.
    /// </summary>
    public class JSMSApplicationManagerTests : IDisposable
    {
        private class FormAsked : Exception
        {
            public FormAsked(AppState.RunLevel runLevel) { RunLevel = runLevel; }
            public AppState.RunLevel RunLevel { get; }
        }

        private readonly string _dbDir = Path.Combine(Path.GetTempPath(), "charm-desktop-" + Guid.NewGuid().ToString("N"));
        private readonly IAppState _appState;

        public JSMSApplicationManagerTests()
        {
            Directory.CreateDirectory(_dbDir);
            Environment.SetEnvironmentVariable("CHARM_DB_DIR", _dbDir);
            _appState = ServiceLocator.Resolve<IAppState>();
            _appState.DidFirstLogin = false;

            var kernel = ServiceLocator.Kernel();
            // ServerState's constructor reads Assembly.GetEntryAssembly(), which is null in xunit's
            // application domain (in the client it is its executable).
            kernel.Rebind<ServerState>().ToConstant((ServerState)FormatterServices.GetUninitializedObject(typeof(ServerState)));
            kernel.Rebind<DatabaseConnectionForm>().ToMethod(c => throw new FormAsked(_appState.runLevel));
            kernel.Rebind<LoginForm>().ToMethod(c => throw new FormAsked(_appState.runLevel));
        }

        public void Dispose()
        {
            var kernel = ServiceLocator.Kernel();
            kernel.Rebind<ICharmConfigurationService>().ToConstant(CharmConfigurationService.Shared);
            kernel.Rebind<DatabaseConnectionForm>().ToSelf();
            kernel.Rebind<LoginForm>().ToSelf();
        }

        private static void UseConfig(string json)
        {
            var ctor = typeof(CharmConfigurationService).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(ICharmConfigurationDataProvider), typeof(bool) }, null);
            var service = (ICharmConfigurationService)ctor.Invoke(new object[] { new CharmConfigurationMemoryProvider(json), false });
            ServiceLocator.Kernel().Rebind<ICharmConfigurationService>().ToConstant(service);
        }

        private AppState.RunLevel RunUntilAFormIsAsked()
        {
            var asked = Assert.Throws<FormAsked>(() => new JSMSApplicationManager(_appState).RunApplication());
            return asked.RunLevel;
        }

        [Fact]
        public void ANewMachineWithoutADatabaseGoesToTheDatabaseConfiguration()
        {
            // No connection in charm.config: the Charm server type with no host, which cannot be
            // reached.
            UseConfig("");

            Assert.Equal(AppState.RunLevel.DatabaseConfiguration, RunUntilAFormIsAsked());
        }

        [Fact]
        public void ADatabaseThatConnectsGoesToTheLogin()
        {
            UseConfig("{ \"connection\": { \"databaseLocation\": \"127.0.0.1\", \"databaseName\": \"desktop\", \"databaseType\": \"mssql\" } }");

            Assert.Equal(AppState.RunLevel.LoginScreen, RunUntilAFormIsAsked());
            Assert.True(File.Exists(Path.Combine(_dbDir, "desktop.db")));
            Assert.NotNull(_appState.systemSession);
        }
    }
}
