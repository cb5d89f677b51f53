/*
 * Builds a SQL Server connection string that uses SQL authentication from local settings; the
 * constructor keeps nothing from its argument.
 */
using System.Data.SqlClient;
using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Settings;

namespace Galtefen.JSMS.Business.Server.DBChangeListeners
{
    public class CouchSyncTableListeners
    {

        public CouchSyncTableListeners(ILocalSettings dl)
        {
        
        }

        private string GetAdoConnectionString(ILocalSettings settings)
        {
            // DatabaseLocation becomes the server, DatabaseName the catalog, and with
            // IntegratedSecurity false the user and password are the login.
            var builder = new SqlConnectionStringBuilder()
            {
                IntegratedSecurity = false,
                UserID = settings.DatabaseUser,
                InitialCatalog = settings.DatabaseName,
                Password = settings.DatabasePassword,
                DataSource = settings.DatabaseLocation
            };

            return builder.ConnectionString;
        }
    }
}
