// Stand-in helper: maps a SQL Server connection string to the SQLite file the XPO stand-in uses.
using System;
using System.Data.Common;
using System.IO;

namespace Migrator.Providers
{
    internal static class SqliteDatabaseFile
    {
        /// <summary>
        /// The database (Initial Catalog, or Database) names the file &lt;catalog&gt;.db in the folder that
        /// CHARM_DB_DIR names, or in the current folder when it is not set.
        /// </summary>
        public static string PathOf(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object catalog;
            if (!builder.TryGetValue("Initial Catalog", out catalog) && !builder.TryGetValue("Database", out catalog))
                throw new ArgumentException("The connection string names no database (Initial Catalog or Database).", nameof(connectionString));

            string folder = Environment.GetEnvironmentVariable("CHARM_DB_DIR");
            if (string.IsNullOrEmpty(folder))
                folder = Directory.GetCurrentDirectory();
            return Path.Combine(folder, catalog + ".db");
        }
    }
}
