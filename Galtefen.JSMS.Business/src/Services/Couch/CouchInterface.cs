/*
 * Wraps a lazily opened LoveSeat CouchDatabase behind ICouchInterface. The first member call reads
 * the address setting and turns any user info into basic-auth credentials. It then creates the
 * database if the server lacks it, checks the design document and caches the handle in _database,
 * which later calls reuse. Document and attachment calls go straight through, except that
 * DeleteDocument and DelAttachment treat a missing target as nothing to do. Both modtime readers
 * turn rows of the charm modtime view into dictionaries, one keyed by gid and one by the numeric
 * suffix of the document id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using LoveSeat;
using Newtonsoft.Json.Linq;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Couch.DesignDocs;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Business.Services.Couch
{
    /// <summary>
    /// The store's CouchDB database through LoveSeat. Its address is the system setting
    /// system.service.charmsyscloud.couchurl (http[s]://[user:password@]host[:port]/database);
    /// the database is created when missing and the charm design document is checked on first use.
    /// </summary>
    public class CouchInterface : ICouchInterface
    {
        /// <summary>
        /// Design document name passed with every view query below.
        /// </summary>
        private const string DesignDoc = "charm";

        private readonly ISettingsCoordinator _settings;
        /// <summary>
        /// Stays null until Database first succeeds; an exception while opening leaves it null, so
        /// the next call tries again.
        /// </summary>
        private CouchDatabase _database;

        public CouchInterface(ISettingsCoordinator settings)
        {
            _settings = settings;
        }

        private CouchDatabase Database
        {
            get
            {
                if (_database != null)
                    return _database;

                // The empty default makes a missing setting fall into the exception below rather
                // than into Uri parsing.
                var url = _settings.system.getSettingAsString(SettingKeys.skCharmSysCloudCouchURL, "");
                if (string.IsNullOrWhiteSpace(url))
                    throw new InvalidOperationException("The CouchDB address (" + SettingKeys.skCharmSysCloudCouchURL + ") is not set");

                var uri = new Uri(url);
                string user = null, password = null;
                if (!string.IsNullOrEmpty(uri.UserInfo))
                {
                    // Splits at the first colon only, so a password may contain colons: "bob:a:b"
                    // gives user "bob" and password "a:b".
                    var parts = uri.UserInfo.Split(new[] { ':' }, 2);
                    user = Uri.UnescapeDataString(parts[0]);
                    // A user with no password part gets an empty password rather than null.
                    password = parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : "";
                }

                // When the address has no port, uri.Port gives the scheme default (80 for http,
                // 443 for https).
                var client = new CouchClient(uri.Host, uri.Port, user, password, uri.Scheme == Uri.UriSchemeHttps, AuthenticationType.Basic);
                // The path without its slashes is the database name, so "/store/" becomes "store".
                var name = uri.AbsolutePath.Trim('/');
                if (!client.HasDatabase(name))
                    client.CreateDatabase(name);

                var database = client.GetDatabase(name);
                // The design document check runs once per instance, before the handle is cached.
                new DesignDocsUpdater().CheckDesignDoc(database);
                return _database = database;
            }
        }

        public T GetDocument<T>(string id) where T : CouchDocument
        {
            return Database.GetDocument<T>(id);
        }

        public void CreateDocument(CouchDocument doc)
        {
            Database.CreateDocument(doc);
        }

        public void SaveDocument(CouchDocument doc)
        {
            Database.SaveDocument(doc);
        }

        public void DeleteDocument(string id)
        {
            // The delete needs the document's current revision, so the document is fetched first;
            // a null result means there is nothing to delete.
            var existing = Database.GetDocument(id);
            if (existing != null)
                Database.DeleteDocument(id, existing.Rev);
        }

        public void AddAttachment(string docId, Stream data, string attachmentName, string contentType)
        {
            Database.AddAttachment(docId, data, attachmentName, contentType);
        }

        public Stream GetAttachment(string docId, string attachmentName)
        {
            return Database.GetAttachmentStream(docId, attachmentName);
        }

        public void DelAttachment(string docId, string attachmentName)
        {
            try
            {
                // Only a 404 is swallowed; any other CouchException reaches the caller.
                Database.DeleteAttachment(docId, attachmentName);
            }
            catch (CouchException ex) when (ex.StatusCode == HttpStatusCode.NotFound)
            {
                // nothing to remove
            }
        }

        public Dictionary<Guid, ModifiedTimeMapRow> GetModtimeMapView(string type)
        {
            var result = new Dictionary<Guid, ModifiedTimeMapRow>();
            // Each row is raw JSON: "id" is the document id and "value" is an array of modified
            // time and then schema version.
            foreach (var row in Database.View<JObject>("modtime", new ViewOptions { Key = type }, DesignDoc).Rows)
            {
                // Rows whose document id is not a Guid are skipped; if a gid repeats, the last row
                // wins.
                if (!Guid.TryParse((string)row["id"], out var gid))
                    continue;
                result[gid] = new ModifiedTimeMapRow
                {
                    Gid = gid,
                    ModifiedTime = row["value"][0].Value<DateTime>(),
                    SchemaVersion = row["value"][1].Value<int>()
                };
            }
            return result;
        }

        public Dictionary<int, ModifiedTimeByIdMapRow> GetModtimeByIdMapView(string type)
        {
            var result = new Dictionary<int, ModifiedTimeByIdMapRow>();
            foreach (var row in Database.View<JObject>("modtime", new ViewOptions { Key = type }, DesignDoc).Rows)
            {
                // Documents kept by database id are named "{type}:{id}".
                var id = (string)row["id"];
                // Takes the text after the last colon, so "product:42" gives 42; an id with no
                // colon or with a non-integer suffix is skipped.
                var separator = id.LastIndexOf(':');
                if (separator < 0 || !int.TryParse(id.Substring(separator + 1), out var dbId))
                    continue;
                result[dbId] = new ModifiedTimeByIdMapRow
                {
                    DbId = dbId,
                    ModifiedTime = row["value"][0].Value<DateTime>(),
                    SchemaVersion = row["value"][1].Value<int>()
                };
            }
            return result;
        }

        public ViewResult<JObject> GetPartitionProductsStatsView()
        {
            // Group = true makes CouchDB run the view's reduce once per distinct key, so there is
            // one row per vendor/release rather than a single total.
            return Database.View<JObject>("partitionproductsstats", new ViewOptions { Group = true }, DesignDoc);
        }

        public void Compact()
        {
            // Asks the CouchDB server to compact this database.
            Database.Compact();
        }
    }
}
