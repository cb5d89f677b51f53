/*
 * Polls a published update feed in the background, compares the version it advertises with the
 * running version and, when the feed is newer, downloads the installer into a temp folder for this
 * host. A single shared instance owns a timer and a WebClient. The timer triggers a check through
 * QueueUpdateStats. UpdateStats reads the feed and starts the download, and the download-completed
 * handler records the installer path. Status is the shared state that gates each step: a check
 * starts only from Idle, and failures return it to Idle so a later tick can retry.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Xml;
using NLog;

namespace Galtefen.JSMS.Business.AutoUpdate
{
    public class AutoUpdateServiceManager
    {
        /// <summary>
        /// Starts at DateTime's default value, so the first timer tick that finds the manager Idle
        /// always passes the five-minute test.
        /// </summary>
        private DateTime _lastVersionCheck;
        private readonly string _currentVersion;
        /// <summary>
        /// Version string read from the feed's channel node; it is null when that node has no ver
        /// attribute.
        /// </summary>
        private string _availableVersion;
        private readonly string _tempDirectory;
        private WebClient _webClient;
        /// <summary>
        /// Installer file name chosen when a download starts; the completion handler joins it with
        /// the temp folder to build UpgradeExecutable.
        /// </summary>
        private string _filename;
        private Timer _check_timer;
        private static AutoUpdateServiceManager _instance;
        /// <summary>
        /// Full path of the downloaded installer, set only after a download finishes without error
        /// or cancellation.
        /// </summary>
        public string UpgradeExecutable;
        private UpdaterStatus _status;

        public enum UpdaterStatus
        {
            Idle,
            Checking,
            DownloadingNewVersion,
            Verifying,
            ReadyToInstall,
            Installing
        };

        /// <summary>
        /// Creates the single instance on the first call under the type lock. UpdateStats holds
        /// this same lock for a whole feed check, so calls made while a check is reading the feed
        /// wait for it to finish.
        /// </summary>
        public static AutoUpdateServiceManager Instance()
        {
            lock (typeof (AutoUpdateServiceManager))
            {
                if (_instance == null)
                {
                    _instance = new AutoUpdateServiceManager();
                }
                return _instance;
            }
        }

        private AutoUpdateServiceManager()
        {
            string updateKey;
            // Entry assemblies whose full name contains "Application" get one temp subfolder and
            // any other host gets another, so the two kinds of host keep separate downloads.
            if (Assembly.GetEntryAssembly().FullName.Contains("Application"))
            {
                updateKey = "CharmUpdate";
            } else
            {
                updateKey = "CharmServerUpdate";
            }

            string charmTempDir = Path.Combine(Path.GetTempPath(), updateKey);
            // CreateDirectory does nothing when the folder already exists, so repeated starts
            // reuse it.
            Directory.CreateDirectory(charmTempDir);
            _tempDirectory = charmTempDir;
            logger.Debug("Update folder set to {0}", _tempDirectory);
            _currentVersion = Assembly.GetCallingAssembly().GetName().Version.ToString();
            _webClient = new WebClient();
            _webClient.DownloadFileCompleted += WebClientOnDownloadFileCompleted;
            _webClient.DownloadProgressChanged += WebClientOnDownloadProgressChanged;
            // The first tick comes after 2 seconds and later ticks every 30 seconds; TimerTick
            // itself limits real checks to one per five minutes.
            _check_timer = new Timer(this.TimerTick, null, (int)TimeSpan.FromSeconds(2).TotalMilliseconds, (int)TimeSpan.FromSeconds(30).TotalMilliseconds);
        }

        private void TimerTick(object state)
        {
            // Skips ticks while a check, download or ready install is pending. Nothing in this
            // class moves Status from ReadyToInstall back to Idle, so once an installer is ready
            // the timer stops checking.
            if (Status != UpdaterStatus.Idle) return;
            // With 30-second ticks, after a check at minute 0 the next one runs on the first Idle
            // tick past minute 5, roughly every eleventh tick.
            if (DateTime.Now.Subtract(_lastVersionCheck).TotalMinutes > 5)
            {
                _lastVersionCheck = DateTime.Now;
                QueueUpdateStats();
            }
        }

        private static NLog.Logger logger = LogManager.GetCurrentClassLogger();

        private void WebClientOnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs downloadProgressChangedEventArgs)
        {
            logger.Info("Downloaded {0} of {1}", downloadProgressChangedEventArgs.BytesReceived,
                downloadProgressChangedEventArgs.TotalBytesToReceive);
            // Stored as percentage text: 512 of 2048 bytes gives the ratio 0.25, which the p2
            // format shows as 25.00 with the culture's percent symbol, inside parentheses.
            DownloadStats = string.Format("({0:p2})",
                (decimal) downloadProgressChangedEventArgs.BytesReceived/
                (decimal) downloadProgressChangedEventArgs.TotalBytesToReceive);
        }

        private void WebClientOnDownloadFileCompleted(object sender, AsyncCompletedEventArgs asyncCompletedEventArgs)
        {
            // Cancelled and failed downloads both return to Idle so a later tick can retry;
            // UpgradeExecutable is left unchanged in those cases.
            if (asyncCompletedEventArgs.Cancelled)
            {
                logger.Info("Download Cancelled");
                _status = UpdaterStatus.Idle;
                return;
            }
            if (asyncCompletedEventArgs.Error != null)
            {
                 logger.Warn("Error downloading update {0}", asyncCompletedEventArgs.Error.Message);
                _status = UpdaterStatus.Idle;
                return;
            }
            Status = UpdaterStatus.ReadyToInstall;
            // The path joins the temp folder with the file name chosen in UpdateStats, which is
            // where DownloadFileAsync wrote the file.
            UpgradeExecutable = Path.Combine(_tempDirectory, _filename);
        }

        ~AutoUpdateServiceManager()
        {
            _webClient.CancelAsync();
            _webClient.Dispose();
            _check_timer.Dispose();
            _webClient = null;
            _check_timer = null;
        }

        public string DownloadStats
        {
            get;
            set;
        }

        public UpdaterStatus Status
        {
            get { return _status; }
            private set { _status = value; }
        }

        /// <summary>
        /// Sets Checking inside the lock before queueing, so a second caller or a timer tick that
        /// arrives before the worker runs sees a non-Idle status and queues nothing.
        /// </summary>
        public void QueueUpdateStats()
        {
            lock (typeof (AutoUpdateServiceManager))
            {
                if (Status != UpdaterStatus.Idle) return;
                Status = UpdaterStatus.Checking;
                ThreadPool.QueueUserWorkItem(UpdateStats);
            }
        }

        /// <summary>
        /// Holds the type lock for the whole check, including the network read of the feed. Each
        /// return leaves Status Idle, except when a download starts: then it stays
        /// DownloadingNewVersion until the completion handler runs.
        /// </summary>
        public void UpdateStats(object o)
        {
            lock (typeof (AutoUpdateServiceManager))
            {
                Status = UpdaterStatus.Checking;
                var doc = new XmlDocument();
                string channel = "";
                try
                {
                    // DTDs in the feed are ignored, not processed; any load or parse failure is
                    // logged and ends the check as Idle.
                    doc.Load(new XmlTextReader("http://updates.example/charm-update/stat.xml") { DtdProcessing = DtdProcessing.Ignore });
                }
                catch (Exception ex)
                {
                    logger.Warn("Error reading update stats {0}", ex.Message);
                    Status = UpdaterStatus.Idle;
                    return;
                }

                // The channel query is tried first, with the release channel as the fallback; if
                // neither node exists, or the node has no attributes, the method falls through to
                // Idle.
                var channelNode = doc.SelectSingleNode(string.Format("//channel[@id='{0}']", channel)) ??
                                  doc.SelectSingleNode("//channel[@id='release']");

                if (channelNode != null && channelNode.Attributes != null)
                {
                    var versionAttr = channelNode.Attributes["ver"];
                    var forcedAttr = channelNode.Attributes["forced"];

                    _availableVersion = versionAttr != null ? versionAttr.InnerText : null;
                    Version nextVer;
                    Version currentVer;

                    // A missing ver attribute leaves _availableVersion null, which the Version
                    // constructor rejects, so that case also ends here as Idle.
                    try
                    {
                        nextVer = new Version(_availableVersion);
                        currentVer = new Version(_currentVersion);
                    }
                    catch (Exception)
                    {
                        logger.Warn("Versions are invalid??");
						Status = UpdaterStatus.Idle;
						return;                        
                    }

                    if (nextVer > currentVer)
                    {
                        logger.Info("New Version Pending. Current = {0} New = {1}", _currentVersion, _availableVersion);
                        Status = UpdaterStatus.DownloadingNewVersion;
                        _filename = String.Format("charm-{0}.exe", _availableVersion);
                        string url = String.Format("http://updates.example/charm-update/{0}", _filename);
                        // The download runs asynchronously after this method returns and releases
                        // the lock; progress and completion arrive through the handlers wired in
                        // the constructor.
                        _webClient.DownloadFileAsync(new Uri(url), Path.Combine(_tempDirectory, _filename));
                        return;
                    }
                }
                Status = UpdaterStatus.Idle;
            }
        }
    }
}
