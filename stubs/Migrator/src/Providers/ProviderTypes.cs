// Stand-in for Migrator.Providers.ProviderTypes: the database kinds the Migrator is asked for.
namespace Migrator.Providers
{
    public enum ProviderTypes
    {
        /// <summary>
        /// 017's kind; here it runs on the SQLite file the connection string names.
        /// </summary>
        SqlServer
    }
}
