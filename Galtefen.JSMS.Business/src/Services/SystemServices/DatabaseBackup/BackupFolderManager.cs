/*
 * Keeps a backup folder tree in shape. It names backup files inside one subfolder per backup
 * chain, compresses each finished file into its own zip archive, and prunes files past a retention
 * age and then empty subfolders. The root and the retention days come from constructor arguments
 * or from system settings, and they stay fixed for the instance. CleanFolder deletes old files
 * before empty folders, so folders emptied by the first pass can be removed in the same call.
 */
using System;
using System.IO;
using System.Linq;
using NLog;
using Ionic.Zip;
using Ionic.Zlib;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Model.SystemEntities;


using Galtefen.Charm.Configuration;
using Galtefen.Charm.Common;

namespace Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup
{
    public class BackupFolderManager : IBackupFolderManager
    {
        private static Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        
        private readonly string _folderRoot;
        private readonly int _daysToKeep;

        /// <summary>
        /// Neither value is checked, so a retention of zero or less makes every existing file old
        /// enough to delete.
        /// </summary>
        public BackupFolderManager(string folderRoot, int daysToKeep)
        {
            _folderRoot = folderRoot;
            _daysToKeep = daysToKeep;

        }
        
        /// <summary>
        /// Passes a fixed folder and 3 days as the fallback values for the two settings.
        /// </summary>
        public BackupFolderManager(ISettingsCoordinator settings)
        {
            this._folderRoot = settings.system.getSettingAsString("system.backup.folder", @"C:\local\dbbak\");
            this._daysToKeep = settings.system.getSettingAsInt("system.backup.daystokeep", 3);
            _logger.Trace("Initialized with folder = {0} and days = {1}", _folderRoot, _daysToKeep);
        }

        public void CleanFolder()
        {
            _logger.Trace("Cleaning Folder");
            DeleteOldFilesInPath(_folderRoot);
            DeleteEmptyFoldersInPath(_folderRoot);
        }

        public void ZipFolder()
        {
            _logger.Trace("Zipping backup files");
            ZipFilesInPath(_folderRoot);
        }

        /// <summary>
        /// Works depth-first, so subfolders are zipped before this folder's own files. A failure on
        /// one file is logged and the loop moves on to the next file.
        /// </summary>
        private void ZipFilesInPath(string path)
        {
            _logger.Trace("Zipping folder: {0}", path);
            foreach (var directory in Directory.GetDirectories(path))
            {
                ZipFilesInPath(directory);
            }

            foreach (var file in Directory.GetFiles(path).Where(file => !file.EndsWith(".zip")))
            {
                _logger.Trace("Zipping File: {0}", file);
                try
                {
                    // Each file becomes name.ext.zip, holding only that file at the archive root
                    // with Zip64 always on, and any older archive of that name is replaced. The
                    // original is deleted only after Save returns, so after an error it stays in
                    // place and is zipped again on the next run.
                    var zipPath = file + ".zip";
                    if (File.Exists(zipPath))
                    {
                        File.Delete(zipPath);
                    }
                    
                    using (ZipFile zip = new ZipFile(file + ".zip"))
                    {
                        zip.CompressionLevel = CompressionLevel.BestCompression;
                        zip.CompressionMethod = CompressionMethod.Deflate;
                        zip.UseZip64WhenSaving = Zip64Option.Always;
                        zip.AddFile(file, "");
                        zip.Save();
                    }

                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    _logger.Warn(ex, "Error zipping file");
                }
            }
        }

        private void DeleteOldFilesInPath(string path)
        {
            _logger.Trace("Cleaning Folder: {0}", path);
            foreach (var directory in Directory.GetDirectories(path))
            {
                DeleteOldFilesInPath(directory);
            }

            // Age is the current UTC time minus the UTC creation time. With 3 days, a file created
            // 3 days and 1 minute ago is deleted, and one created 2 days and 23 hours ago is kept.
            foreach (var file in Directory.GetFiles(path).Where(file => DateTime.UtcNow - File.GetCreationTimeUtc(file) > TimeSpan.FromDays(_daysToKeep)))
            {
                _logger.Trace("Deleting File: {0}", file);
                try
                {
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    _logger.Warn(ex, "Error deleting file");
                }
            }
        }

        /// <summary>
        /// Checks only direct subfolders, and only whether they contain files. The delete is
        /// non-recursive, so a subfolder that holds only child folders throws, and the error is
        /// logged instead of rethrown.
        /// </summary>
        private void DeleteEmptyFoldersInPath(string path)
        {
            foreach (var directory in Directory.GetDirectories(path))
            {
                if (Directory.GetFiles(directory).Length == 0)
                {
                    try
                    {
                        Directory.Delete(directory, false);
                    }
                    catch (Exception ex)
                    {
                        _logger.Warn(ex, "Error deleting empty folder " + directory);
                    }
                }
            }
        }


        /// <summary>
        /// For example, a full backup in chain 42 goes to
        /// root\00000042\ful-00000042-000000-timestamp-apikey.bak.
        /// </summary>
        public string GetCompletePathForBackup(SqlBackupType backupType, string databaseName, DatabaseBackupStats stats)
        {
            return Path.Combine(
                GetFolderForBackup(stats),
                GetFileNameForBackup(backupType, databaseName, stats.CurrentChain, stats.CurrentTransactionSequence)
                );
        }

        private string GetFolderForBackup(DatabaseBackupStats stats)
        {
            return Path.Combine(
                _folderRoot,
                stats.CurrentChain.ToString("D8")
                );
        }

        private string GetFileNameForBackup(SqlBackupType backupType, string databaseName, int chainNumber, int sequenceNumber)
        {
            var apiKey = CharmConfigurationService.Shared.Config.ApiKey;

            if (apiKey == null)
                apiKey = "NOKEY";

            // Lowercases the whole name, including the API key. Only log backups carry their
            // sequence number; other types get 000000. The timestamp is local time to the second,
            // so backups with identical type, chain and sequence in the same second get the same
            // name. A null key yields nokey.
            return ((
                BackupTypeString(backupType) + "-" +
                chainNumber.ToString("D8") + "-" +
                ((backupType == SqlBackupType.TransactionLogBackup) ? sequenceNumber : 0).ToString("D6") + "-" +
                DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + apiKey
                ) + ".bak").ToLower();
        }

        /// <summary>
        /// Gives the three-letter prefix for each backup type; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string BackupTypeString(SqlBackupType backupType)
        {
            switch (backupType)
            {
                case SqlBackupType.FullBackup:
                    return "FUL";
                case SqlBackupType.IncrementalBackup:
                    return "INC";
                case SqlBackupType.TransactionLogBackup:
                    return "LOG";
                default:
                    throw new ArgumentOutOfRangeException("backupType", backupType, null);
            }
        }
    }
}
