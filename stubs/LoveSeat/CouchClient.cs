// Stand-in for LoveSeat's CouchClient (package not served): one CouchDB server reached over HTTP(S).
using System;

namespace LoveSeat
{
    public enum AuthenticationType
    {
        Basic
    }

    public class CouchClient
    {
        private readonly CouchConnection _connection;

        public CouchClient(string host, int port, string username, string password, bool isHttps, AuthenticationType authType)
        {
            var baseUri = new UriBuilder(isHttps ? "https" : "http", host, port, "/").Uri;
            _connection = new CouchConnection(baseUri, username, password);
        }

        /// <summary>A handle on one database; the database itself is not checked or created.</summary>
        public CouchDatabase GetDatabase(string databaseName)
        {
            return new CouchDatabase(_connection, databaseName);
        }

        public bool HasDatabase(string databaseName)
        {
            return _connection.Send("HEAD", Uri.EscapeDataString(databaseName), null, null, allowNotFound: true) != null;
        }

        public CouchResponseObject CreateDatabase(string databaseName)
        {
            return _connection.SendForResponse("PUT", Uri.EscapeDataString(databaseName), null, null);
        }
    }
}
