/*
 * Declares the operations on the folder that holds database backups: cleaning it, zipping it,
 * building the full path for a backup of a given type and database, and naming a backup type as
 * text.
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
    /// <summary>
    /// The folder the database backups are written to and kept in.
    /// </summary>
    public interface IBackupFolderManager
    {
        void CleanFolder();
        void ZipFolder();
        /// <summary>
        /// The path is built from the backup type, the database name and the stats record that the
        /// caller passes in.
        /// </summary>
        string GetCompletePathForBackup(SqlBackupType backupType, string databaseName, DatabaseBackupStats stats);
        string BackupTypeString(SqlBackupType backupType);
    }
}
