/*
 * Works out which records to push to CouchDB and which Couch documents to remove. Each GetToDo
 * method loads every record of T in one unit of work and keeps the newest modified time per key.
 * It then reads the matching Couch modtime map through ICouchInterface. Keys found only in Couch
 * go to ToDelete, and each local key is passed to NeedsSending to decide ToSend. The two gid forms
 * share ByGuid, and the database-id form repeats the same comparison over int keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.Charm.Objects.Specs;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Couch
{
    /// <summary>What to send to CouchDB and what to delete there, by gid.</summary>
    public class CouchGuidSyncToDo
    {
        /// <summary>
        /// Both lists start empty, so a side with no work is an empty list, never null.
        /// </summary>
        public List<Guid> ToSend { get; set; } = new List<Guid>();
        public List<Guid> ToDelete { get; set; } = new List<Guid>();
    }

    /// <summary>What to send to CouchDB and what to delete there, by database id.</summary>
    public class CouchDbIdSyncToDo
    {
        public List<int> ToSend { get; set; } = new List<int>();
        public List<int> ToDelete { get; set; } = new List<int>();
    }

    /// <summary>
    /// Compares the records of a type with their CouchDB documents.
    /// </summary>
    public interface ICouchSyncService
    {
        /// <summary>
        /// Keys records by their lowercase gid property, while GetToDoByGid uses the Gid property.
        /// </summary>
        CouchGuidSyncToDo GetToDoByGuid<T>(int currentSchemaVersion, string couchType) where T : ICouchReplicatedByGid;

        CouchGuidSyncToDo GetToDoByGid<T>(int currentSchemaVersion, string couchType) where T : IIdentifiedByGid;

        CouchDbIdSyncToDo GetToDoByDbId<T>(int currentSchemaVersion, string couchType) where T : ICouchReplicatedByDbId;
    }

    /// <summary>
    /// A record is sent when CouchDB has no document for it, or one of another schema version, or
    /// one older than the record's modified time; a document is deleted when its record is gone.
    /// </summary>
    public class CouchSyncService : ICouchSyncService
    {
        private readonly IAppSession _appSession;
        private readonly ICouchInterface _couchInterface;

        public CouchSyncService(IAppSession appSession, ICouchInterface couchInterface)
        {
            _appSession = appSession;
            _couchInterface = couchInterface;
        }

        public CouchGuidSyncToDo GetToDoByGuid<T>(int currentSchemaVersion, string couchType) where T : ICouchReplicatedByGid
        {
            return ByGuid(LocalTimes<T, Guid>(e => e.gid), currentSchemaVersion, couchType);
        }

        public CouchGuidSyncToDo GetToDoByGid<T>(int currentSchemaVersion, string couchType) where T : IIdentifiedByGid
        {
            return ByGuid(LocalTimes<T, Guid>(e => e.Gid), currentSchemaVersion, couchType);
        }

        public CouchDbIdSyncToDo GetToDoByDbId<T>(int currentSchemaVersion, string couchType) where T : ICouchReplicatedByDbId
        {
            var local = LocalTimes<T, int>(e => e.id);
            var remote = _couchInterface.GetModtimeByIdMapView(couchType);
            // When TryGetValue fails, r is null, so r?.SchemaVersion passes null and NeedsSending
            // sees no remote time, which means the record is sent.
            return new CouchDbIdSyncToDo
            {
                ToSend = local.Where(l => NeedsSending(l.Value, remote.TryGetValue(l.Key, out var r) ? r.ModifiedTime : (DateTime?)null, r?.SchemaVersion, currentSchemaVersion)).Select(l => l.Key).ToList(),
                ToDelete = remote.Keys.Where(k => !local.ContainsKey(k)).ToList()
            };
        }

        private CouchGuidSyncToDo ByGuid(Dictionary<Guid, DateTime> local, int currentSchemaVersion, string couchType)
        {
            var remote = _couchInterface.GetModtimeMapView(couchType);
            return new CouchGuidSyncToDo
            {
                ToSend = local.Where(l => NeedsSending(l.Value, remote.TryGetValue(l.Key, out var r) ? r.ModifiedTime : (DateTime?)null, r?.SchemaVersion, currentSchemaVersion)).Select(l => l.Key).ToList(),
                ToDelete = remote.Keys.Where(k => !local.ContainsKey(k)).ToList()
            };
        }

        private static bool NeedsSending(DateTime localModified, DateTime? remoteModified, int? remoteSchema, int currentSchemaVersion)
        {
            // Example: local 10:05 with remote 10:00 at the same schema gives true; remote 10:05
            // at the same schema gives false; remote schema 3 with current 4 gives true whatever
            // the times. A remote row newer than the local record is not sent.
            return !remoteModified.HasValue || remoteSchema != currentSchemaVersion || remoteModified.Value < localModified;
        }

        private Dictionary<TKey, DateTime> LocalTimes<T, TKey>(Func<T, TKey> key)
        {
            // The unit of work is disposed once the dictionary is built; only keys and times leave
            // it.
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // ToList loads every record into memory before grouping, and records sharing a key
                // collapse to one entry with their latest time. Records that are not BaseBO count
                // as DateTime.MinValue, so they are sent only when Couch has no row for them or a
                // row of another schema.
                return uow.Query<T>().ToList()
                    .GroupBy(key)
                    .ToDictionary(g => g.Key, g => g.Max(e => (e as BaseBO)?.modifiedTime ?? DateTime.MinValue));
            }
        }
    }
}
