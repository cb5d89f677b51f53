// Stand-in for the cloud API (HTTP listener, routing, API-key check and the data folder's JSON files) that 015's CharmSysCloudClient talks to.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Galtefen.CharmSysCloud.Dto.StoreApi.InterStoreTransfers;

namespace CloudApi
{
    /// <summary>
    /// Answers the store API on http://127.0.0.1:port/. Every call but the blob upload and the
    /// export download needs a known X-APIKey (or the key in the route), looked up in stores.json
    /// of the data folder; each store keeps its files in the folder store-&lt;Id&gt; beside it.
    /// Calls are served one at a time, so the files need no further locking.
    /// </summary>
    public partial class CloudApiServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly List<Route> _routes = new List<Route>();
        Thread _thread;

        public int Port { get; }
        public string DataFolder { get; }
        public string BaseUrl => $"http://127.0.0.1:{Port}/";

        public CloudApiServer(int port, string dataFolder)
        {
            Port = port;
            DataFolder = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(DataFolder);
            if (!File.Exists(Path.Combine(DataFolder, "stores.json")))
                WriteJson(Path.Combine(DataFolder, "stores.json"), new List<StoreAccount>());
            _listener.Prefixes.Add(BaseUrl);
            MapAccountRoutes();
            MapStoreDataRoutes();
            MapReplicationRoutes();
            MapReplicationV3Routes();
            MapEComOrderRoutes();
            MapSiteRoutes();
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "CloudApi" };
            _thread.Start();
        }

        public void Dispose()
        {
            try { _listener.Stop(); _listener.Close(); } catch (ObjectDisposedException) { }
        }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(context); }
                catch (Exception e) { Console.Error.WriteLine(e); }
            }
        }

        #region Routing

        delegate object Handler(Call call);

        class Route
        {
            public string Method;
            public Regex Pattern;
            public bool Anonymous;
            public Handler Handler;
        }

        /// <summary>
        /// A pattern is the path after the host, with {name} for one segment; names "key" (the API
        /// key in the path) and "rest" (the remainder of the path) are special. Matching ignores case.
        /// </summary>
        void Map(string method, string pattern, Handler handler, bool anonymous = false)
        {
            var regex = "^" + Regex.Replace(Regex.Escape(pattern).Replace(@"\{", "{"), @"\{(\w+)}",
                m => m.Groups[1].Value == "rest" ? "(?<rest>.+)" : $"(?<{m.Groups[1].Value}>[^/]+)") + "$";
            _routes.Add(new Route { Method = method, Pattern = new Regex(regex, RegexOptions.IgnoreCase), Anonymous = anonymous, Handler = handler });
        }

        void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.Trim('/');
            int status = 200;
            object result = null;
            try
            {
                var candidates = _routes.Select(r => new { r, m = r.Pattern.Match(path) }).Where(x => x.m.Success).ToList();
                if (!candidates.Any())
                    throw new HttpError(404, "No route " + path);
                var route = candidates.FirstOrDefault(x => x.r.Method == request.HttpMethod);
                if (route == null)
                    throw new HttpError(405, $"{request.HttpMethod} is not allowed on {path}");

                var call = new Call(this, request, route.m);
                if (!route.r.Anonymous)
                {
                    var key = route.m.Groups["key"].Success ? Uri.UnescapeDataString(route.m.Groups["key"].Value)
                        : request.Headers["X-APIKey"] ?? request.Headers["X-Api-Key"]; // the web site's API (017's ext site client) names it X-Api-Key
                    call.Store = string.IsNullOrEmpty(key) ? null : LoadStores().FirstOrDefault(s => s.ApiKey == key);
                    if (call.Store == null)
                        throw new HttpError(401, "Unknown API key");
                    call.Dir = StoreFolder(call.Store);
                }
                result = route.r.Handler(call);
                if (result is Reply reply)
                {
                    status = reply.Status;
                    foreach (var header in reply.Headers)
                        context.Response.Headers[header.Key] = header.Value;
                    result = reply.Body;
                }
            }
            catch (HttpError e)
            {
                status = e.Status;
                result = new { Message = e.Message };
            }
            catch (JsonException e)
            {
                status = 400;
                result = new { Message = "Bad JSON: " + e.Message };
            }
            catch (Exception e)
            {
                status = 500;
                result = new { Message = e.Message };
                Console.Error.WriteLine(e);
            }

            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {request.HttpMethod} {request.Url.PathAndQuery} -> {status}");
            var response = context.Response;
            response.StatusCode = status;
            byte[] bytes = null;
            if (result is byte[] raw)
            {
                bytes = raw;
                response.ContentType = "application/octet-stream";
            }
            else if (result != null)
            {
                bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(result));
                response.ContentType = "application/json; charset=utf-8";
            }
            else if (status == 200)
            {
                response.StatusCode = 204;
            }
            if (bytes != null)
            {
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            response.Close();
        }

        /// <summary>One request: its route values, query, body and the store its key names.</summary>
        class Call
        {
            readonly Match _match;
            public CloudApiServer Server;
            public HttpListenerRequest Request;
            public NameValueCollection Query;
            public byte[] BodyBytes;
            public StoreAccount Store;
            public string Dir;

            public Call(CloudApiServer server, HttpListenerRequest request, Match match)
            {
                Server = server;
                Request = request;
                _match = match;
                Query = request.QueryString;
                using (var memory = new MemoryStream())
                {
                    if (request.HasEntityBody)
                        request.InputStream.CopyTo(memory);
                    BodyBytes = memory.ToArray();
                }
            }

            public string this[string name] => Uri.UnescapeDataString(_match.Groups[name].Value);

            public string ComputerGuid => Request.Headers["X-ComputerGuid"];

            public string Body => Encoding.UTF8.GetString(BodyBytes);

            /// <summary>The JSON body as T; an empty or null body is a bad request.</summary>
            public T BodyAs<T>()
            {
                var value = JsonConvert.DeserializeObject<T>(Body);
                if (value == null)
                    throw new HttpError(400, "A JSON body is required");
                return value;
            }

            public Guid GuidArg(string name)
            {
                if (!Guid.TryParse(this[name], out var gid))
                    throw new HttpError(400, $"'{this[name]}' is not a guid");
                return gid;
            }

            public int IntArg(string name)
            {
                if (!int.TryParse(this[name], out var value))
                    throw new HttpError(400, $"'{this[name]}' is not a number");
                return value;
            }

            public DateTime DateArg(string value)
            {
                if (!DateTime.TryParse(value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var date))
                    throw new HttpError(400, $"'{value}' is not a date");
                return date.Date;
            }

            public string File(string name) => Path.Combine(Dir, name);

            public T Read<T>(string name) where T : new() => ReadJson(File(name), () => new T());

            public void Write(string name, object value) => WriteJson(File(name), value);
        }

        class HttpError : Exception
        {
            public int Status { get; }
            public HttpError(int status, string message) : base(message) { Status = status; }
        }

        /// <summary>An answer with another status than 200, or with headers.</summary>
        class Reply
        {
            public int Status = 200;
            public object Body;
            public Dictionary<string, string> Headers = new Dictionary<string, string>();
        }

        #endregion

        #region Data folder

        static readonly JsonSerializerSettings FileSettings = new JsonSerializerSettings { Formatting = Formatting.Indented };

        internal List<StoreAccount> LoadStores() => ReadJson(Path.Combine(DataFolder, "stores.json"), () => new List<StoreAccount>());

        string StoreFolder(StoreAccount store)
        {
            var dir = Path.Combine(DataFolder, "store-" + store.Id);
            Directory.CreateDirectory(dir);
            return dir;
        }

        static T ReadJson<T>(string file, Func<T> empty)
        {
            if (!File.Exists(file))
                return empty();
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(file), FileSettings) ?? empty();
        }

        static void WriteJson(string file, object value)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var temp = file + ".tmp";
            File.WriteAllText(temp, JsonConvert.SerializeObject(value, FileSettings));
            if (File.Exists(file))
                File.Delete(file);
            File.Move(temp, file);
        }

        #endregion
    }

    /// <summary>
    /// One store account of stores.json: the store as the transfer routes show it, with its API
    /// key, its gid and the release channel its computers follow.
    /// </summary>
    public class StoreAccount : InterStoreTransferStoreDto
    {
        public string ApiKey { get; set; }
        public Guid Gid { get; set; }
        public string ReleaseChannel { get; set; }

        public InterStoreTransferStoreDto AsTransferStore() =>
            new InterStoreTransferStoreDto { Id = Id, Name = Name, InternationalId = InternationalId, Code = Code };
    }

    /// <summary>A posted item as kept in a log file, with when and from which computer.</summary>
    public class Received<T>
    {
        public DateTime ReceivedTime { get; set; }
        public string ComputerGuid { get; set; }
        public T Item { get; set; }
    }
}
