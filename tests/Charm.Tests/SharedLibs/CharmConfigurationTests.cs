/*
 * Tests CharmConfigurationService over a charm.config in a new temporary folder. The constructor
 * creates the folder and Dispose deletes it, once per test, since xUnit builds a class instance
 * for each test. The service is made through its non-public constructor with a folder provider
 * that reads and writes that one file. The tests read a JSON file into Config, query it by path,
 * and change it with SetStringValue, Reload and Save. They also check that a missing file gets a
 * computer Guid and that a truncated file leaves the loaded config as it was.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Galtefen.Charm.Configuration;
using Galtefen.Charm.Configuration.Config;
using Galtefen.Charm.Configuration.ConfigDataProviders;
using Xunit;

namespace Charm.Tests.SharedLibs
{
    public class CharmConfigurationTests : IDisposable
    {
        // charm.config in a folder of its own; the service reads and writes it through this provider,
        // as it does the machine's file through CharmConfigurationDataProvider.
        private class FolderProvider : ICharmConfigurationDataProvider
        {
            public string FilePath;
            /// <summary>
            /// A missing file reads as an empty string, which is how a test starts without any
            /// config.
            /// </summary>
            public string GetConfigData() => File.Exists(FilePath) ? File.ReadAllText(FilePath) : "";
            public void SaveConfigData(string fileData) => File.WriteAllText(FilePath, fileData);
        }

        /// <summary>
        /// A new Guid in the folder name keeps each test's file apart from any other's.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "charm-config-" + Guid.NewGuid().ToString("N"));
        private readonly FolderProvider _provider;

        public CharmConfigurationTests()
        {
            Directory.CreateDirectory(_folder);
            _provider = new FolderProvider { FilePath = Path.Combine(_folder, "charm.config") };
        }

        /// <summary>
        /// Deleting recursively removes the config file along with the folder.
        /// </summary>
        public void Dispose() => Directory.Delete(_folder, true);

        private CharmConfigurationService OpenService()
        {
            // The constructor is found by its parameter types; if they change, ctor is null and
            // Invoke throws a NullReferenceException.
            var ctor = typeof(CharmConfigurationService).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(ICharmConfigurationDataProvider), typeof(bool) }, null);
            return (CharmConfigurationService)ctor.Invoke(new object[] { _provider, false });
        }

        [Fact]
        public void ConfigIsReadQueriedChangedAndSaved()
        {
            var computerGuid = Guid.NewGuid();
            File.WriteAllText(_provider.FilePath, "{\n" +
                "  \"apiKey\": \"key-1\",\n" +
                "  \"computerGuid\": \"" + computerGuid + "\",\n" +
                "  \"installType\": \"Server\",\n" +
                "  \"connection\": { \"databaseLocation\": \"127.0.0.1\", \"databaseName\": \"charm\", \"databaseType\": \"mssql\" },\n" +
                "  \"charmCloud\": { \"charmCloudUrl\": \"http://127.0.0.1:9/\" }\n" +
                "}");
            // The text is kept to show that opening the service leaves a file that already has a
            // computer Guid unchanged.
            var written = File.ReadAllText(_provider.FilePath);

            var service = OpenService();

            Assert.Equal(written, File.ReadAllText(_provider.FilePath));
            Assert.Equal("key-1", service.Config.ApiKey);
            Assert.Equal(computerGuid, service.Config.ComputerGuid);
            Assert.Equal(CharmConfig.CharmInstallTypes.Server, service.Config.InstallType);
            Assert.Equal(CharmConnectionConfig.DatabaseServerTypes.MsSqlServer, service.Config.Connection.DatabaseServerType);
            // Query takes a path with or without the leading $ root.
            Assert.Equal("charm", service.Query("$.connection.databaseName"));
            Assert.Equal("http://127.0.0.1:9/", service.Query("charmCloud.charmCloudUrl"));

            service.SetStringValue("$.connection.databaseName", "charm2");
            Assert.Equal("charm2", service.Query("$.connection.databaseName"));
            // SetStringValue changes what Query sees, while Config keeps the old name until Reload
            // parses the file again.
            Assert.Equal("charm", service.Config.Connection.DatabaseName);
            service.Reload();
            Assert.Equal("charm2", service.Config.Connection.DatabaseName);

            service.Config.ApiKey = "key-2";
            service.Config.CharmCloud.Secret = "s3cret";
            service.Save();

            // A second service reads the saved file back: the secret returns, yet its text does
            // not appear in the file.
            var reopened = OpenService();
            Assert.Equal("key-2", reopened.Config.ApiKey);
            Assert.Equal("charm2", reopened.Config.Connection.DatabaseName);
            Assert.Equal(computerGuid, reopened.Config.ComputerGuid);
            Assert.Equal("s3cret", reopened.Config.CharmCloud.Secret);
            Assert.DoesNotContain("s3cret", File.ReadAllText(_provider.FilePath));
        }

        [Fact]
        public void MissingConfigGetsAComputerGuidThatIsSavedAtOnce()
        {
            var service = OpenService();

            Assert.True(service.Config.ComputerGuid.HasValue);
            Assert.Equal(service.Config.ComputerGuid.ToString(), service.Query("computerGuid"));
            // A second service on the same file sees the same Guid, so the first one wrote it
            // while opening.
            Assert.Equal(service.Config.ComputerGuid, OpenService().Config.ComputerGuid);
        }

        [Fact]
        public void AQueryForASettingTheConfigDoesNotHaveFindsNothing()
        {
            var service = OpenService();

            Assert.Null(service.Query("$.connection.noSuchSetting"));
        }

        [Fact]
        public void HalfWrittenConfigFileKeepsThePreviousConfig()
        {
            var computerGuid = Guid.NewGuid();
            File.WriteAllText(_provider.FilePath, "{ \"apiKey\": \"key-1\", \"computerGuid\": \"" + computerGuid + "\" }");
            var service = OpenService();

            // The service watches the machine's charm.config; here its change handler watches this folder's,
            // and a second handler records that the service's one returned.
            var handled = new ManualResetEventSlim();
            // Only last-write changes raise the event. Handlers run in the order they are added,
            // so handled is set after the service's private Watcher_Changed returns.
            using (var watcher = new FileSystemWatcher(_folder, "charm.config") { NotifyFilter = NotifyFilters.LastWrite })
            {
                var changed = typeof(CharmConfigurationService).GetMethod("Watcher_Changed", BindingFlags.NonPublic | BindingFlags.Instance);
                watcher.Changed += (FileSystemEventHandler)Delegate.CreateDelegate(typeof(FileSystemEventHandler), service, changed);
                watcher.Changed += (sender, e) => handled.Set();
                watcher.EnableRaisingEvents = true;

                // The file is left half written, as by an editor still saving it.
                using (var file = new FileStream(_provider.FilePath, FileMode.Open))
                    file.SetLength(file.Length / 2);

                // Ten seconds bounds the wait for the watcher's event.
                Assert.True(handled.Wait(TimeSpan.FromSeconds(10)));
            }
            // The values loaded when the service opened are still there after the broken file was
            // seen.
            Assert.Equal("key-1", service.Config.ApiKey);
            Assert.Equal(computerGuid, service.Config.ComputerGuid);
        }

        [Fact]
        public void LegacyConfigFolderIsFoundOnThisMachine()
        {
            var provider = new CharmConfigurationDataProvider();

            // The legacy root is an absolute path to a folder named charm, and the legacy config
            // path is charm.config inside it.
            var root = provider.GetLegacyCharmFolderRoot();

            Assert.Equal("charm", Path.GetFileName(root));
            Assert.True(Path.IsPathRooted(root));
            Assert.Equal(Path.Combine(root, "charm.config"), provider.GetLegacyCharmConfigFilePath());
        }
    }
}
