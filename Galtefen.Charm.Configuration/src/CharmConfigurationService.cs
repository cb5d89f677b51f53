using System;
using System.IO;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using NLog;
using NLog.Common;
using Galtefen.Charm.Configuration.Config;
using Galtefen.Charm.Configuration.ConfigDataProviders;

namespace Galtefen.Charm.Configuration
{
    /// <summary>
    /// Holds the deserialized settings and writes them back through a data provider, reloading when
    /// the watched file changes.
    /// </summary>
    public class CharmConfigurationService : ICharmConfigurationService
    {


        private ICharmConfigurationDataProvider _provider;
        // singleton
        static CharmConfigurationService _shared;

        private bool _isUpdating = false;
        private bool _watchFile = false;
        public static CharmConfigurationService Shared
        {
            get
            {
                lock (typeof(CharmConfigurationService))
                {
                    // The lock on the type makes concurrent first callers share one instance. That
                    // instance always uses the file provider with watching on.
                    return _shared ?? (_shared = new CharmConfigurationService(new CharmConfigurationDataProvider()));
                }
            }
        }

        internal CharmConfigurationService() : this(new CharmConfigurationDataProvider())
        {

        }

        public CharmConfig Config { get; private set; }
        /// <summary>
        /// The constructor order matters: the watcher is added before Reload, so if Reload's
        /// first-run Save creates the file, that Save's own call to AddWatcherIfNeeded can still
        /// attach it.
        /// </summary>
        internal CharmConfigurationService(ICharmConfigurationDataProvider provider, bool watchFile = true)
        {
            _logger.Info("Config service initialized");
            _provider = provider;

            _watchFile = watchFile;
            AddWatcherIfNeeded();
            Reload();
        }

        private FileSystemWatcher _watcher;
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        private void AddWatcherIfNeeded()
        {
            if (!_watchFile)
                return;

            if (_watcher != null)
                return;
            if (Directory.Exists("C:\\charm") && File.Exists("C:\\charm\\charm.config"))
            {
                _watcher = new FileSystemWatcher(@"c:\charm");

                // Only watch the config file.
                _watcher.Filter = "charm.config";

                // Only watch last write change

                _watcher.NotifyFilter = NotifyFilters.LastWrite;

                // Add event handlers.
                _watcher.Changed += Watcher_Changed;

                // Begin watching.
                _watcher.EnableRaisingEvents = true;
                _logger.Info("Added watcher");
            }
        }

        private void Watcher_Changed(object sender, FileSystemEventArgs e)
        {
            _logger.Info("Detected change in config file");
            // Change events raised while Save is writing are ignored so a save does not trigger
            // its own reload. A file that cannot be read or parsed yet (still open or half
            // written) is logged and the current config kept.
            if (_isUpdating)
            {
                _logger.Info("I'm updating, so i'm ignoring this");
                return;
            }
            try
            {
                this.Reload();
            }
            catch (Exception ex)
            {
                _logger.Warn(ex, "Exception when reloading changed configuration");
            }
        }

        private JsonSerializerSettings GetSerializerSettings()
        {
            var result = new JsonSerializerSettings()
            {
                ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver()
            };
            return result;
        }

        public void Reload()
        {
            var settings = GetSerializerSettings();
            lock (this)
            {
                // An empty string deserializes to null, so a missing file yields a fresh
                // CharmConfig with default sub-sections.
                var c = JsonConvert.DeserializeObject<CharmConfig>(_provider.GetConfigData(), settings);
                if (c == null)
                {
                    c = new CharmConfig();
                }

                Config = c;

                // A config without ComputerGuid gets a new one, and it is saved at once so later
                // loads keep the same value.
                if (!Config.ComputerGuid.HasValue)
                {
                    _logger.Info("Detected empty computer gid, initializing");
                    // if there is no computer gid, this config file isn't usable. Therefore we need
                    // to create one
                    Config.ComputerGuid = Guid.NewGuid();
                    try
                    {
                        this.Save();
                    }
                    catch (Exception e)
                    {
                        _logger.Warn(e, "Exception when saving configuration in initial start");
                    }
                }

                _logger.Info("Reloaded");
            }

        }


        public void Save()
        {
            var settings = GetSerializerSettings();
            lock (this)
            {
                var json = JsonConvert.SerializeObject(Config, Formatting.Indented, settings);
                // The flag is set around the write and cleared in finally, so a failing provider
                // cannot leave reloads suppressed forever.
                _isUpdating = true;
                try
                {
                    _logger.Info("Saving...");
                    _provider.SaveConfigData(json);
                    _logger.Info("Saved...");
                }
                finally
                {
                    _isUpdating = false;
                }
                AddWatcherIfNeeded();
            }
        }

        /// <summary>
        /// Query the config file for specific value 
        /// </summary>
        /// <param name="jsonPath">the json path to select</param>
        public object Query(string jsonPath)
        {
            // This reads the stored text directly, so unsaved changes to Config are not seen. An
            // empty or missing file makes Parse throw, and a path that matches nothing gives null.
            var parsed = _provider.GetConfigData();
            var configJson = JObject.Parse(parsed);
            var selected = configJson.SelectToken(jsonPath);
            return selected?.ToString();
        }

        /// <summary>
        /// Set a json path value on the config file
        /// </summary>
        public void SetStringValue(string jsonPath, string value)
        {
            // This edits the stored text without updating Config. A later Save overwrites the
            // change unless Reload runs first.
            var parsed = _provider.GetConfigData();
            var configJson = JObject.Parse(parsed);
            configJson.ReplacePath<string>(jsonPath, value);
            _provider.SaveConfigData(configJson.ToString());
        }
    }
}
