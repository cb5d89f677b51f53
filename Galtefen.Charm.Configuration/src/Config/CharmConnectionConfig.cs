/*
 * Database connection settings. The server type is stored as text in DatabaseType and exposed as
 * an enum through DatabaseServerType, which maps the text in both directions.
 */
using Newtonsoft.Json;

namespace Galtefen.Charm.Configuration.Config
{
    public class CharmConnectionConfig
    {
        public enum DatabaseServerTypes
        {
            MsSqlServer = 2,
            CharmServer = 4,
            // The names the business layer uses: a SQL Server instance (location "host\charm"), and
            // the Charm server that hands out the connection string.
            RDS = MsSqlServer,
            JSMS = CharmServer
        }

        public string DatabaseLocation { get; set; }

        public string DatabaseName { get; set; }

        public string DatabasePassword { get; set; }

        public bool Pooling { get; set; }

        /// <summary>
        /// Marked JsonProperty so the internal property is still serialized.
        /// </summary>
        [JsonProperty()]
        internal string DatabaseType { get; set; }


        [JsonIgnore]
        public DatabaseServerTypes DatabaseServerType
        {
            get
            {
                // Only "2" or "mssql", matched case-sensitively, give MsSqlServer; null, "charm",
                // "4" or anything else give CharmServer. A stored "2" that is read and set back
                // becomes "mssql".
                switch (DatabaseType)
                {
                    case "2":
                    case "mssql":
                        return DatabaseServerTypes.MsSqlServer;
                    default:
                        return DatabaseServerTypes.CharmServer;
                }
            }
            set
            {
                // RDS and JSMS equal MsSqlServer and CharmServer, so they hit these cases; other
                // numbers leave DatabaseType untouched.
                switch (value)
                {
                    case DatabaseServerTypes.MsSqlServer:
                        DatabaseType = "mssql";
                        break;
                    case DatabaseServerTypes.CharmServer:
                        DatabaseType = "charm";
                        break;
                }
            }
        }
        public string DatabaseUser { get; set; }
    }
}
