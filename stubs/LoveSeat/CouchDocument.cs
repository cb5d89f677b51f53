// Stand-in for LoveSeat's document types (package not served): typed documents with _id/_rev/_attachments, raw JSON documents and CouchDB's replies.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LoveSeat
{
    /// <summary>
    /// Base of typed documents. Attachments holds the stubs CouchDB lists under _attachments; they are
    /// sent back as stubs on save, so saving a document keeps its attachments.
    /// </summary>
    public class CouchDocument
    {
        [JsonProperty("_id", NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("_rev", NullValueHandling = NullValueHandling.Ignore)]
        public string Rev { get; set; }

        [JsonProperty("_attachments")]
        public Dictionary<string, CouchAttachment> Attachments { get; set; } = new Dictionary<string, CouchAttachment>();

        public bool ShouldSerializeAttachments()
        {
            return Attachments != null && Attachments.Count > 0;
        }

        public IEnumerable<string> GetAttachmentNames()
        {
            return Attachments == null ? Enumerable.Empty<string>() : Attachments.Keys.ToList();
        }
    }

    /// <summary>One entry of a document's _attachments: CouchDB's digest is "md5-" and the base64 MD5 of the data.</summary>
    public class CouchAttachment
    {
        [JsonProperty("content_type")]
        public string ContentType { get; set; }

        [JsonProperty("digest")]
        public string Digest { get; set; }

        [JsonProperty("length")]
        public long Length { get; set; }

        [JsonProperty("revpos")]
        public int RevPos { get; set; }

        [JsonProperty("stub")]
        public bool Stub { get; set; } = true;
    }

    /// <summary>A document as raw JSON.</summary>
    public class Document : JObject
    {
        public Document(JObject source) : base(source)
        {
        }

        public string Id
        {
            get => this.Value<string>("_id");
            set => this["_id"] = value;
        }

        public string Rev
        {
            get => this.Value<string>("_rev");
            set => this["_rev"] = value;
        }
    }

    /// <summary>CouchDB's JSON reply to a write, e.g. {"ok":true,"id":"...","rev":"..."}.</summary>
    public class CouchResponseObject : JObject
    {
        public CouchResponseObject(JObject source) : base(source)
        {
        }
    }
}
