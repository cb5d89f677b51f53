// Stand-in for the e-invoicing services that 017's fiscal-document providers post to, which can't
// be reached here: one HttpListener on 127.0.0.1 serves each service under its own path. Every
// service knows one account (user and password); it numbers each accepted document from a counter
// kept per account and series, derives its key from a hash of the document, and answers a request
// it rejects (wrong credentials, a missing field, totals that don't add up) with that service's
// error reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace FiscalServices
{
    public partial class FiscalServicesListener : IDisposable
    {
        public static readonly string[] Paths = { "/gti/", "/siteck/", "/facele/declarar", "/facele/consultar", "/facele/obtener", "/clarisa/login", "/clarisa/factura", "/clarisa/nc", "/clarisa/estado", "/genesis/", "/sap/cortecaja", "/sap/ventas", "/sicfe/", "/puntacarretas/" };

        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, long> counters = new Dictionary<string, long>();
        readonly string user;
        readonly string password;

        public int Port { get; }

        public FiscalServicesListener(int port, string user, string password)
        {
            Port = port;
            this.user = user;
            this.password = password;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        void Serve(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var path = context.Request.Url.AbsolutePath;
                string reply, contentType = "application/json; charset=utf-8";
                int status = 200;
                if (path.StartsWith("/gti/"))
                    reply = Gti(context.Request.QueryString, body, out status);
                else if (path.StartsWith("/siteck/"))
                    reply = Siteck(body);
                else if (path.StartsWith("/facele/"))
                    reply = Facele(path, body);
                else if (path.StartsWith("/clarisa/"))
                    reply = Clarisa(path, context.Request.QueryString, context.Request.Headers["Authorization"], body, out status);
                else if (path.StartsWith("/genesis/"))
                {
                    reply = Genesis(body);
                    contentType = "text/xml; charset=utf-8";
                    status = reply.Contains(":Fault>") ? 500 : 200;
                }
                else if (path.StartsWith("/sicfe/"))
                {
                    reply = Sicfe(body);
                    contentType = "text/xml; charset=utf-8";
                    status = reply.Contains(":Fault>") ? 500 : 200;
                }
                else if (path.StartsWith("/sap/"))
                {
                    reply = Sap(path, context.Request.Headers["Authorization"], body, out status);
                    contentType = "text/xml; charset=utf-8";
                    if (status == 401)
                        response.AddHeader("WWW-Authenticate", "Basic realm=\"XISOAPAdapter\"");
                }
                else if (path.StartsWith("/puntacarretas/"))
                {
                    reply = PuntaCarretas(context.Request.Headers["Authorization"], body, out status);
                    contentType = "text/xml; charset=utf-8";
                    if (status == 401)
                        response.AddHeader("WWW-Authenticate", "Basic realm=\"wsDeclaVtas\"");
                }
                else
                {
                    status = 404;
                    reply = "{\"error\":\"no service at " + path + "\"}";
                }
                var bytes = Encoding.UTF8.GetBytes(reply);
                response.StatusCode = status;
                response.ContentType = contentType;
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                try { response.StatusCode = 500; var b = Encoding.UTF8.GetBytes(ex.Message); response.OutputStream.Write(b, 0, b.Length); } catch { }
            }
            finally
            {
                try { response.Close(); } catch { }
            }
        }

        bool ValidUser(string u, string p) => u == user && p == password;

        /// <summary>The next number of a series (per account and whatever else names it), from 1.</summary>
        long Next(string series)
        {
            lock (counters)
            {
                counters.TryGetValue(series, out var n);
                counters[series] = ++n;
                return n;
            }
        }

        /// <summary>The first <paramref name="digits"/> decimal digits of the document's SHA-256.</summary>
        static string HashDigits(string document, int digits)
        {
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(document));
                var sb = new StringBuilder();
                foreach (var b in hash)
                    sb.Append((b % 100).ToString("00"));
                return sb.ToString().Substring(0, digits);
            }
        }

        static string HashHex(string document)
        {
            using (var sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(document)).Select(b => b.ToString("x2")));
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch { }
        }
    }
}
