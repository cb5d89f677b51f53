/*
 * Gives access to the store-to-store Couch database through LoveSeat. Connect reads the host,
 * port, credentials and database name from system settings, each with a fallback default. Every
 * public method connects first when no database handle exists yet, so callers never need to call
 * Connect themselves, and each extra Connect call replaces the client. Save and create return the
 * new revision into the passed document, and delete looks up the current revision first. Two view
 * methods turn rows of the status design document's sales_rev and sales_mod views into pairs of
 * invoice gid and text value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LoveSeat;
using Newtonsoft.Json.Linq;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Couch;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using NLog;

namespace Galtefen.JSMS.Business.Services.CharmStoreToStore.Repositories
{
    public class CharmStoreToStoreRepository
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        CouchClient _client;
        CouchDatabase _db;

        ISettingsCoordinator _settings;

        public CharmStoreToStoreRepository(ISettingsCoordinator settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Calling Connect again always builds a new client and database handle from the current
        /// settings.
        /// </summary>
        public void Connect ()
        {
            string host = _settings.system.getSettingAsString(SettingKeys.skSystemStoreToStoreRealmServerHost, "s2s.storelink.example");
            int port = _settings.system.getSettingAsInt(SettingKeys.skSystemStoreToStoreRealmServerPort, 443);
            string username = _settings.system.getSettingAsString(SettingKeys.skSystemStoreToStoreRealmServerUsername, "");
            string password = _settings.system.getSettingAsString(SettingKeys.skSystemStoreToStoreRealmServerPassword, "");
            string dbName = _settings.system.getSettingAsString(SettingKeys.skSystemSToreToStoreRealmServerDatabase, "");
            _logger.Debug($"Connecting to {host}:{port} with username {username} and database {password.Length}");

            _client = new CouchClient(host, port, username, password, true, AuthenticationType.Basic);
            _db = _client.GetDatabase(dbName);
        }

        public T GetDocument<T>(string id) where T : CharmCouchDoc
        {
            // The handle stays null until the first use, and this check opens the connection on
            // demand.
            if (_db == null)
            {
                this.Connect();
            }

            return _db.GetDocument<T>(id);
        }

        public void SaveDocument<T>(T doc) where T : CharmCouchDoc
        {
            if (_db == null)
            {
                this.Connect();
            }
            CouchResponseObject response = _db.SaveDocument(doc);
            // On success the new revision is copied into doc.Rev, so the same object can be saved
            // again without reading it back; any response without ok set to true becomes a generic
            // exception.
            if (response.Value<bool>("ok"))
            {
                doc.Rev = response.Value<string>("rev");
            }
            else
            {
                throw new Exception("Error saving to couch ");
            }
        }

        public void CreateDocument<T>(T doc) where T : CharmCouchDoc
        {
            if (_db == null)
            {
                this.Connect();
            }
            CouchResponseObject response = _db.CreateDocument(doc);
            // The revision handling is the same as in SaveDocument, including the exception when
            // the response is not ok.
            if (response.Value<bool>("ok"))
            {
                doc.Rev = response.Value<string>("rev");
            }
            else
            {
                throw new Exception("Error saving to couch ");
            }
        }

        public void DeleteDocument(string id)
        {
            if (_db == null)
            {
                this.Connect();
            }

            // The document is read only to learn its current revision, because a Couch delete
            // needs both the id and the latest rev.
            var doc = _db.GetDocument(id);

            this._db.DeleteDocument(id, doc.Rev);
        }

        public IEnumerable<StoreSalesRevView> GetStoreSalesRevView()
        {
            if (_db == null)
            {
                this.Connect();
            }

            // The view is queried now, but Select converts rows only when the caller enumerates,
            // so a bad key throws from Guid.Parse at that point, unlike the modified-time view,
            // which converts eagerly and skips bad rows.
            return _db.View<StoreSalesRevView>("sales_rev", new ViewOptions(), "status").Rows.Select(r => new StoreSalesRevView(r));            
        }

        public IEnumerable<StoreSalesModifiedTimeView> GetStoreSalesModifiedTimeView()
        {
            if(_db == null)
            {
                this.Connect();
            }

            var rows = _db.View<StoreSalesRevView>("sales_mod", new ViewOptions(), "status").Rows;
            List<StoreSalesModifiedTimeView> docs = new List<StoreSalesModifiedTimeView>();
            foreach(var row in rows)
            {
                // A row with a key that is not a Guid makes the constructor throw; the error is
                // logged and the row skipped, so 10 rows with one bad key return 9 items.
                try
                {
                    docs.Add(new StoreSalesModifiedTimeView(row));
                }
                catch (Exception ex)
                {
                    _logger.Error<Exception>("Error creating StoreSalesModifiedTimeView", ex);
                }
            }
                return docs;
        }

        /// <summary>
        /// Built from a view row whose key is the invoice gid as text and whose value is the
        /// revision; a missing key or value makes ToString throw on null.
        /// </summary>
        public class StoreSalesRevView
        {
            public StoreSalesRevView(JToken r)
            {   
                this.InvoiceGid = Guid.Parse(r["key"].ToString());
                this.Rev = r["value"].ToString();
            }

            public Guid InvoiceGid { get; set; }
            public string Rev { get; set; }
        }

        /// <summary>
        /// Has the same row shape as StoreSalesRevView, but the value is read as the modified-ticks
        /// text.
        /// </summary>
        public class StoreSalesModifiedTimeView
        {
            public StoreSalesModifiedTimeView(JToken r)
            {
                this.InvoiceGid = Guid.Parse(r["key"].ToString());
                this.ModifiedTicks = r["value"].ToString();
            }

            public Guid InvoiceGid { get; set; }
            public string ModifiedTicks { get; set; }
        }

    }
}
