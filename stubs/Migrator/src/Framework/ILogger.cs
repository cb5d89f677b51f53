// Stand-in for Migrator.Framework.ILogger: what the Migrator reports while it runs (017's MigrationService.Logger implements it).
using System;
using System.Collections.Generic;

namespace Migrator.Framework
{
    public interface ILogger
    {
        /// <summary>
        /// Before the first migration: the versions already applied and the last version there is.
        /// </summary>
        void Started(List<long> currentVersion, long finalVersion);

        void MigrateUp(long version, string migrationName);

        /// <summary>
        /// A migration already recorded in SchemaInfo.
        /// </summary>
        void Skipping(long version);

        /// <summary>
        /// After a failed migration's transaction is rolled back: the last version applied before it.
        /// </summary>
        void RollingBack(long originalVersion);

        /// <summary>
        /// Each statement that changes the database, as it is sent.
        /// </summary>
        void ApplyingDBChange(string sql);

        void Exception(long version, string migrationName, Exception ex);

        void Finished(List<long> currentVersion, long finalVersion);
    }
}
