// Stand-in for LoveSeat's view query options and results (package not served): CouchDB's _view / _all_docs query parameters and rows.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LoveSeat
{
    public class ViewOptions
    {
        /// <summary>Keys are any JSON value (string, number, array), sent JSON-encoded as CouchDB wants.</summary>
        public object Key { get; set; }
        public object StartKey { get; set; }
        public object EndKey { get; set; }
        public int? Limit { get; set; }
        public int? Skip { get; set; }
        public bool? Reduce { get; set; }
        public bool? Group { get; set; }
        public int? GroupLevel { get; set; }
        public bool? IncludeDocs { get; set; }
        public bool? Descending { get; set; }

        public string ToQueryString()
        {
            var parts = new List<string>();
            void Add(string name, string value) => parts.Add(name + "=" + Uri.EscapeDataString(value));
            string Json(object value) => JsonConvert.SerializeObject(value);
            string Bool(bool value) => value ? "true" : "false";

            if (Key != null) Add("key", Json(Key));
            if (StartKey != null) Add("startkey", Json(StartKey));
            if (EndKey != null) Add("endkey", Json(EndKey));
            if (Limit.HasValue) Add("limit", Limit.Value.ToString());
            if (Skip.HasValue) Add("skip", Skip.Value.ToString());
            if (Reduce.HasValue) Add("reduce", Bool(Reduce.Value));
            if (Group.HasValue) Add("group", Bool(Group.Value));
            if (GroupLevel.HasValue) Add("group_level", GroupLevel.Value.ToString());
            if (IncludeDocs.HasValue) Add("include_docs", Bool(IncludeDocs.Value));
            if (Descending.HasValue) Add("descending", Bool(Descending.Value));
            return parts.Count == 0 ? "" : "?" + string.Join("&", parts);
        }
    }

    /// <summary>A view's reply; Rows are its raw rows ({"id","key","value"[,"doc"]}).</summary>
    public class ViewResult<T>
    {
        private readonly JObject _json;

        public ViewResult(JObject json)
        {
            _json = json;
        }

        public IEnumerable<JToken> Rows => (IEnumerable<JToken>)_json["rows"] ?? Enumerable.Empty<JToken>();
    }
}
