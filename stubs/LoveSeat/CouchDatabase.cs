// Stand-in for LoveSeat's CouchDatabase (package not served): documents, views, attachments and compaction of one CouchDB database over HTTP.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LoveSeat
{
    public class CouchDatabase
    {
        private readonly CouchConnection _connection;
        private readonly string _name;

        internal CouchDatabase(CouchConnection connection, string name)
        {
            _connection = connection;
            _name = name;
        }

        /// <summary>Path of a document: "_design/x" keeps its slash, every other id is escaped whole.</summary>
        private string DocPath(string id)
        {
            const string design = "_design/";
            string escaped = id.StartsWith(design)
                ? design + Uri.EscapeDataString(id.Substring(design.Length))
                : Uri.EscapeDataString(id);
            return Uri.EscapeDataString(_name) + "/" + escaped;
        }

        private static byte[] Utf8(string text) => Encoding.UTF8.GetBytes(text);

        /// <summary>The document as raw JSON, or null when there is none.</summary>
        public Document GetDocument(string id)
        {
            var reply = _connection.Send("GET", DocPath(id), null, null, allowNotFound: true);
            return reply == null ? null : new Document(JObject.Parse(reply.Text));
        }

        /// <summary>The document read as T, or null when there is none.</summary>
        public T GetDocument<T>(string id)
        {
            var reply = _connection.Send("GET", DocPath(id), null, null, allowNotFound: true);
            return reply == null ? default(T) : JsonConvert.DeserializeObject<T>(reply.Text);
        }

        /// <summary>Creates a document from its JSON text under the given id.</summary>
        public CouchResponseObject CreateDocument(string id, string json)
        {
            return _connection.SendForResponse("PUT", DocPath(id), Utf8(json), "application/json");
        }

        /// <summary>Creates a document: PUT under its _id, or POST for an id the server picks when it has none.</summary>
        public CouchResponseObject CreateDocument(CouchDocument doc)
        {
            string json = JsonConvert.SerializeObject(doc);
            if (string.IsNullOrEmpty(doc.Id))
            {
                return _connection.SendForResponse("POST", Uri.EscapeDataString(_name), Utf8(json), "application/json");
            }
            return _connection.SendForResponse("PUT", DocPath(doc.Id), Utf8(json), "application/json");
        }

        /// <summary>Saves a new revision; the document's Rev must be the current one or CouchDB answers 409 conflict.</summary>
        public CouchResponseObject SaveDocument(CouchDocument doc)
        {
            return _connection.SendForResponse("PUT", DocPath(doc.Id), Utf8(JsonConvert.SerializeObject(doc)), "application/json");
        }

        public CouchResponseObject DeleteDocument(string id, string rev)
        {
            return _connection.SendForResponse("DELETE", DocPath(id) + "?rev=" + Uri.EscapeDataString(rev ?? ""), null, null);
        }

        /// <summary>Queries view viewName of design document designDoc (_design/designDoc/_view/viewName).</summary>
        public ViewResult<T> View<T>(string viewName, ViewOptions options, string designDoc)
        {
            string path = DocPath("_design/" + designDoc) + "/_view/" + Uri.EscapeDataString(viewName)
                + (options ?? new ViewOptions()).ToQueryString();
            return new ViewResult<T>(JObject.Parse(_connection.Send("GET", path, null, null).Text));
        }

        /// <summary>Current revision of a document, or null when there is none.</summary>
        private string CurrentRev(string id)
        {
            return GetDocument(id)?.Rev;
        }

        /// <summary>Stores data as attachment name of document id, on its current revision (a missing document is created).</summary>
        public CouchResponseObject AddAttachment(string id, Stream data, string attachmentName, string contentType)
        {
            byte[] bytes;
            using (var ms = new MemoryStream())
            {
                data.CopyTo(ms);
                bytes = ms.ToArray();
            }
            string rev = CurrentRev(id);
            string path = DocPath(id) + "/" + Uri.EscapeDataString(attachmentName)
                + (rev == null ? "" : "?rev=" + Uri.EscapeDataString(rev));
            return _connection.SendForResponse("PUT", path, bytes, contentType);
        }

        /// <summary>The attachment's data, or null when the document or the attachment is missing.</summary>
        public Stream GetAttachmentStream(string id, string attachmentName)
        {
            var reply = _connection.Send("GET", DocPath(id) + "/" + Uri.EscapeDataString(attachmentName), null, null, allowNotFound: true);
            return reply == null ? null : new MemoryStream(reply.Body);
        }

        public CouchResponseObject DeleteAttachment(string id, string attachmentName)
        {
            string rev = CurrentRev(id);
            return _connection.SendForResponse("DELETE",
                DocPath(id) + "/" + Uri.EscapeDataString(attachmentName) + "?rev=" + Uri.EscapeDataString(rev ?? ""), null, null);
        }

        /// <summary>Starts compaction of the database (CouchDB answers 202 and compacts in the background).</summary>
        public CouchResponseObject Compact()
        {
            return _connection.SendForResponse("POST", Uri.EscapeDataString(_name) + "/_compact", Utf8("{}"), "application/json");
        }
    }
}
