/*
 * Runs at most one backup pass at a time in the process. Under a static lock, Run asks the
 * scheduler whether a backup is due and, if one is, hands the returned value to RunBackup. The
 * command builders produce T-SQL BACKUP DATABASE, differential and BACKUP LOG statements that
 * write to a disk file, with the database name bracket-quoted and the path's single quotes
 * doubled.
 */
using Galtefen.JSMS.Business.Constants;
using System;
using NLog;
using DevExpress.Xpo.DB;
using System.Threading;
using DevExpress.Data.Filtering;
using Newtonsoft.Json;
using System.Security.Cryptography;

using Galtefen.JSMS.Business.Model.SystemEntities;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

using Galtefen.Charm.Configuration;

using Galtefen.CharmSysCloud.Dto.StoreApi;
using Galtefen.CharmSysCloud.Client;


namespace Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup
{
    public partial class BackupRunner : IBackupRunner
    {
        /// <summary>
        /// This field is static, so every BackupRunner instance in the process shares the same
        /// lock.
        /// </summary>
        private static object lockObject = new object();
        private readonly IAppSession _appSession;
        private readonly IBackupFolderManager _folderManager;
        private readonly IStatsRepository _statsRepository;
        private readonly IScheduler _scheduler;
        private NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        private readonly ISettingsCoordinator _settings;

        public BackupRunner(IAppSession appSession, IBackupFolderManager folderManager, IStatsRepository statsRepository, IScheduler scheduler, ISettingsCoordinator settings)
        {
            _appSession = appSession;
            _folderManager = folderManager;
            _statsRepository = statsRepository;
            _scheduler = scheduler;
            _settings = settings;
        }

        public void Run()
        {
            bool lockWasTaken = false;
            try
            {
                _logger.Trace("Attempting to aquire lock");
                // Waits at most two seconds; a caller that cannot get the lock logs and returns
                // instead of queuing a second run. Any exception is logged and swallowed, and the
                // finally block exits the monitor only when it was actually entered.
                Monitor.TryEnter(lockObject, TimeSpan.FromSeconds(2), ref lockWasTaken);
                if (lockWasTaken)
                {
                    _logger.Trace("Checking if we need a backup run");
                    var backup  = _scheduler.NeedsToRun();
                    if (backup.HasValue)
                    {
                        RunBackup(backup.Value);
                    }
                }
                else
                {
                    _logger.Trace("Backup in progress (unable to aquire lock)");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Unexpected Exception");
            }
            finally
            {
                if (lockWasTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
        }

        private string GetFullBackupCommand(string db, string path)
        {
            return (
                
                @"BACKUP DATABASE " + QuoteIdentifier(db) +
                " to DISK = '" + EscapeLiteral(path) + "'"
                
                );
        }

        private string GetDiffBackupCommand( string db, string path)
        {
            return (
                
                @"BACKUP DATABASE " + QuoteIdentifier(db) + 
                " TO DISK = '" + EscapeLiteral(path) + "'" +
                " WITH DIFFERENTIAL"

                );
        }

        private string GetTransactionLogBackupCommand(string db, string path)
        {
            return (
                
                @"BACKUP LOG " + QuoteIdentifier(db) +
                " TO DISK = '" + EscapeLiteral(path) + "'"

                );
        }

        /// <summary>
        /// Returns null, empty or already-bracketed names unchanged. Otherwise it wraps the name in
        /// brackets and doubles every ], so my]db becomes [my]]db].
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            if (string.IsNullOrEmpty(name) || (name.StartsWith("[") && name.EndsWith("]")))
                return name;
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Doubles single quotes for use inside a T-SQL string literal, so C:\o'k\a.bak becomes
        /// C:\o''k\a.bak; null stays null.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value?.Replace("'", "''");
        }


    }
}
