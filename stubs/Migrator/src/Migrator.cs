// Stand-in for Migrator.Migrator: finds an assembly's migrations and applies, in version order, those not yet recorded in SchemaInfo.
using System;
using System.Linq;
using System.Reflection;
using Migrator.Framework;
using Migrator.Providers;

namespace Migrator
{
    public class Migrator
    {
        readonly string _connectionString;
        readonly Assembly _assembly;
        readonly ILogger _logger;

        /// <summary>
        /// Every provider type runs on the SQLite file the connection string names; SQLite has one schema,
        /// so the default schema goes unused, and the SQL of each change goes to the logger whatever trace says.
        /// </summary>
        public Migrator(ProviderTypes provider, string connectionString, string defaultSchema, Assembly assembly, bool trace, ILogger logger)
        {
            _connectionString = connectionString;
            _assembly = assembly;
            _logger = logger;
        }

        /// <summary>
        /// Each migration runs in its own transaction with the row that records it. A failing one is rolled
        /// back and its error thrown; those before it stay applied.
        /// </summary>
        public void MigrateToLastVersion()
        {
            var migrations = _assembly.GetTypes()
                .Where(t => typeof(Migration).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => new { Type = t, Attribute = t.GetCustomAttribute<MigrationAttribute>(false) })
                .Where(m => m.Attribute != null)
                .OrderBy(m => m.Attribute.Version)
                .ToList();
            long lastVersion = migrations.Count == 0 ? 0 : migrations.Last().Attribute.Version;

            using (var provider = new SqliteTransformationProvider(_connectionString, _logger))
            {
                var applied = provider.AppliedVersions();
                _logger.Started(applied.ToList(), lastVersion);

                foreach (var m in migrations)
                {
                    long version = m.Attribute.Version;
                    if (applied.Contains(version))
                    {
                        _logger.Skipping(version);
                        continue;
                    }

                    _logger.MigrateUp(version, m.Type.Name);
                    var migration = (Migration)Activator.CreateInstance(m.Type);
                    migration.Database = provider;
                    provider.BeginTransaction();
                    try
                    {
                        migration.Up();
                        provider.RecordVersion(version);
                        provider.Commit();
                    }
                    catch (Exception ex)
                    {
                        _logger.Exception(version, m.Type.Name, ex);
                        provider.Rollback();
                        _logger.RollingBack(applied.Count == 0 ? 0 : applied.Max());
                        throw;
                    }
                    applied.Add(version);
                }

                _logger.Finished(applied, lastVersion);
            }
        }
    }
}
