/*
 * Sends the migration framework's progress and errors to one NLog logger named charm.database.
 * Applied SQL and trace messages go at Trace level, each upward migration at Debug, general
 * messages and completion at Info, and warnings at Warn. Exceptions go at Error, with the version
 * and migration name added to the message. Down migrations, rollbacks, skips and start notices are
 * accepted but write nothing.
 */
using Migrator.Framework;
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Database.MigrationService
{

    public class Logger : ILogger
    {
        private static NLog.Logger _logger = NLog.LogManager.GetLogger("charm.database");

        public void ApplyingDBChange(string sql)
        {
            _logger.Trace("Applying Change: {0}", sql);
        }

        public void Exception(string message, Exception ex)
        {
            _logger.ErrorException(message, ex);
        }

        public void Exception(long version, string migrationName, Exception ex)
        {
            _logger.ErrorException(string.Format("Version {0} Migration {1}", version, migrationName), ex);
        }

        public void Finished(List<long> currentVersion, long finalVersion)
        {
            // Only the final version is logged, and the list of current versions is not used.
            _logger.Info("Migrated Task Completed, Version = {0}", finalVersion);
        }

        public void Log(string format, params object[] args)
        {
            _logger.Info(format, args);
        }

        public void MigrateDown(long version, string migrationName)
        {
        }

        public void MigrateUp(long version, string migrationName)
        {
            _logger.Debug("Applying {0} {1}", version, migrationName);
        }

        public void RollingBack(long originalVersion)
        {
        }

        public void Skipping(long version)
        {
        }

        public void Started(List<long> currentVersion, long finalVersion)
        {
        }

        public void Trace(string format, params object[] args)
        {
            _logger.Trace(format, args);
        }

        public void Warn(string format, params object[] args)
        {
            _logger.Warn(format, args);
        }
    }
}
