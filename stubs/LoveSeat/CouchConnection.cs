// Stand-in for LoveSeat's HTTP plumbing (package not served): sends CouchDB requests with HttpWebRequest and Basic authentication.
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace LoveSeat
{
    /// <summary>What a request to the server brought back: status and body.</summary>
    internal class CouchReply
    {
        public HttpStatusCode Status;
        public byte[] Body;

        public string Text => Body == null ? "" : Encoding.UTF8.GetString(Body);
    }

    public class CouchException : Exception
    {
        public HttpStatusCode StatusCode { get; }

        public CouchException(HttpStatusCode status, string message) : base(message)
        {
            StatusCode = status;
        }
    }

    internal class CouchConnection
    {
        private readonly Uri _baseUri;
        private readonly string _authorization;

        public CouchConnection(Uri baseUri, string username, string password)
        {
            _baseUri = baseUri;
            if (!string.IsNullOrEmpty(username))
            {
                _authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + (password ?? "")));
            }
        }

        /// <summary>
        /// Sends one request (path relative to the server root, already escaped). A 404 gives null when
        /// allowNotFound is set; any other status from 300 up throws a CouchException with CouchDB's reason.
        /// </summary>
        public CouchReply Send(string method, string path, byte[] body, string contentType, bool allowNotFound = false)
        {
            var request = (HttpWebRequest)WebRequest.Create(new Uri(_baseUri, path));
            request.Method = method;
            request.Accept = "application/json";
            request.KeepAlive = true;
            if (_authorization != null)
            {
                request.Headers[HttpRequestHeader.Authorization] = _authorization;
            }
            if (body != null)
            {
                request.ContentType = contentType ?? "application/json";
                request.ContentLength = body.Length;
                using (var rs = request.GetRequestStream())
                {
                    rs.Write(body, 0, body.Length);
                }
            }
            else if (method == "POST" || method == "PUT")
            {
                request.ContentType = contentType ?? "application/json";
                request.ContentLength = 0;
            }

            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                response = (HttpWebResponse)ex.Response;
            }

            using (response)
            {
                var reply = new CouchReply { Status = response.StatusCode };
                using (var stream = response.GetResponseStream())
                using (var ms = new MemoryStream())
                {
                    if (stream != null)
                    {
                        stream.CopyTo(ms);
                    }
                    reply.Body = ms.ToArray();
                }

                if (reply.Status == HttpStatusCode.NotFound && allowNotFound)
                {
                    return null;
                }
                if ((int)reply.Status >= 300)
                {
                    string reason = reply.Text;
                    try
                    {
                        var error = JObject.Parse(reply.Text);
                        reason = $"{error.Value<string>("error")}: {error.Value<string>("reason")}";
                    }
                    catch (Exception)
                    {
                    }
                    throw new CouchException(reply.Status, $"{method} {path} -> {(int)reply.Status} {reason}");
                }
                return reply;
            }
        }

        public CouchResponseObject SendForResponse(string method, string path, byte[] body, string contentType)
        {
            var reply = Send(method, path, body, contentType);
            return new CouchResponseObject(JObject.Parse(reply.Text));
        }
    }
}
