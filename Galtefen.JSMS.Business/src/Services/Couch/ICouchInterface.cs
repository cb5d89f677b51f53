using System;
using System.Collections.Generic;
using System.IO;
using LoveSeat;
using Newtonsoft.Json.Linq;

namespace Galtefen.JSMS.Business.Services.Couch
{
    /// <summary>
    /// The store's CouchDB database, where products, product locations and lookups are published
    /// for the iPad and web clients.
    /// </summary>
    public interface ICouchInterface
    {
        /// <summary>The document with the id, or null when there is none.</summary>
        T GetDocument<T>(string id) where T : CouchDocument;

        void CreateDocument(CouchDocument doc);

        void SaveDocument(CouchDocument doc);

        /// <summary>Deletes the document with the id at its current revision; nothing when there is none.</summary>
        void DeleteDocument(string id);

        void AddAttachment(string docId, Stream data, string attachmentName, string contentType);

        void DelAttachment(string docId, string attachmentName);

        /// <summary>The attachment's data, or null when the document or the attachment is missing.</summary>
        Stream GetAttachment(string docId, string attachmentName);

        /// <summary>The documents of a type by gid, with their modified time and schema version (view charm/modtime).</summary>
        Dictionary<Guid, ModifiedTimeMapRow> GetModtimeMapView(string type);

        /// <summary>The documents of a type kept by database id, with their modified time and schema version (view charm/modtimebyid).</summary>
        Dictionary<int, ModifiedTimeByIdMapRow> GetModtimeByIdMapView(string type);

        /// <summary>The totals and latest modified time of the product partition documents, by vendor and release (view charm/partitionproductsstats).</summary>
        ViewResult<JObject> GetPartitionProductsStatsView();

        void Compact();
    }
}
