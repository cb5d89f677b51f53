/*
 * Brings a SQL Server database up to its latest migration, loading migrations from the assembly
 * that holds Logger and reporting progress through it.
 */
using Migrator;
using Migrator.Providers;

namespace Galtefen.JSMS.Business.Database.MigrationService
{
    public static class MigrationRunner
    {
        public static void DoMigrations(string connectionString)
        {
            var logger = new Logger();
            Migrator.Migrator m = new Migrator.Migrator(ProviderTypes.SqlServer, connectionString, "dbo", logger.GetType().Assembly, false, logger);

            m.MigrateToLastVersion();
        }
    }

}
