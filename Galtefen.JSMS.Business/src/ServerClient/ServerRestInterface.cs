/*
 * Shared base for clients that exchange JSON with the server over HTTP. Each helper builds a new
 * HttpClient through GetHttpClient and disposes it after the call. Every client carries Basic
 * credentials for the current session user and this instance's cookie container, so cookies set by
 * the server carry over to later requests from the same instance. Typed helpers send responses
 * through DeserializeResponse, which logs the body, throws on a non-success status and otherwise
 * deserializes the JSON.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using NLog;
using Newtonsoft.Json;
using Galtefen.Charm.Configuration;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.ServerClient {
    public class ServerRestInterface {
        private ICharmConfigurationService _config;
        private IAppSession _appSession;

        internal string Url { get; set; }

        /// <summary>
        /// The container belongs to this instance, not to any single HttpClient, so it outlives
        /// each disposed client.
        /// </summary>
        private readonly CookieContainer _cookieContainer = new CookieContainer();

        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public ServerRestInterface(ICharmConfigurationService config, IAppSession appSession) {
            _config = config;
            _appSession = appSession;
            // The address is read once, so a later change to ServerIpAddress only takes effect for
            // newly built instances.
            Url = "http://" + config.Config.ServerIpAddress + ":10175";
        }

        internal HttpClient GetHttpClient() {
            var handler = new HttpClientHandler() {
                CookieContainer = _cookieContainer
            };
            var client = new HttpClient(handler) {
                BaseAddress = new Uri(Url)
            };
            // The session user is read each time a client is built, so a change of user applies
            // from the next call. Encoding.ASCII writes any non-ASCII character as '?'.
            byte[] byteArray = Encoding.ASCII.GetBytes(_appSession.user.UserName + ":" + _appSession.user.Password);
            var headerValue = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));
            client.DefaultRequestHeaders.Authorization = headerValue;
            client.DefaultRequestHeaders.Accept.Clear();

            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // This default is kept by PostAndReceive, Delete, GetWithoutReceiving and Post, while
            // Get replaces it with its own argument.
            client.Timeout = TimeSpan.FromSeconds(120);

            return client;
        }

        internal async Task<TDestType> DeserializeResponse<TDestType>(HttpResponseMessage response) {
            _logger.Trace($"Response statuscode = {response.StatusCode}");
            var content = await response.Content.ReadAsStringAsync();
            _logger.Trace("Content received = " + content);
            // The body is read before the status check so it reaches the trace log even for
            // errors. The warning is written before EnsureSuccessStatusCode throws
            // HttpRequestException.
            if (!response.IsSuccessStatusCode) {
                _logger.Warn($"Invalid response received from cloud {response.StatusCode}:{response.ReasonPhrase}");
            }

            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<TDestType>(content);
        }

        internal async Task<TDestType> PostAndReceive<TDestType>(string url, object data) {
            var sw = Stopwatch.StartNew();        
            _logger.Debug("PostAndReceive(" + url + ", ...)");
            // Disposing the client also disposes its handler, but the shared cookie container
            // survives for the next call.
            using (var client = GetHttpClient()) {
                var dataString = JsonConvert.SerializeObject(data);
                _logger.Trace("Data = " + dataString);
                var content = new StringContent(dataString, Encoding.UTF8, "application/json");
                var response = await client.PostAsync(url, content);
                _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");
                return await DeserializeResponse<TDestType>(response);
            }
        }

        internal async Task<TDestType> Delete<TDestType>(string url) {
            var sw = Stopwatch.StartNew();
            _logger.Debug("Delete(" + url + ", ...)");
            using (var client = GetHttpClient()) {
                var response = await client.DeleteAsync(url);
                _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");
                return await DeserializeResponse<TDestType>(response);
            }
        }

        /// <summary>
        /// timeoutSeconds is applied to the fresh client before its first request. A caller can
        /// pass more than the usual 120 seconds, for example for slow endpoints.
        /// </summary>
        internal async Task<TDestType> Get<TDestType>(string url, int timeoutSeconds = 120) {
            var sw = Stopwatch.StartNew();
            _logger.Trace("Get(" + url + ")");
            using (var client = GetHttpClient()) {
                client.Timeout = TimeSpan.FromSeconds(timeoutSeconds);
                var response = await client.GetAsync(url);
                _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");
                return await DeserializeResponse<TDestType>(response);
            }
        }

        /// <summary>
        /// Only the status code is checked, and the body is never read or deserialized.
        /// </summary>
        internal async Task GetWithoutReceiving(string url) {
            var sw = Stopwatch.StartNew();
            _logger.Debug("GetWithoutReceiving(" + url + ")");
            using (var client = GetHttpClient()) {
                var response = await client.GetAsync(url);
                _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");
                response.EnsureSuccessStatusCode();
            }
        }

        /// <summary>
        /// Unlike PostAndReceive, this method writes no log entries and ignores the response body.
        /// It throws only when the status is not a success code.
        /// </summary>
        internal async Task Post(string url, object data) {
            using (var client = GetHttpClient()) {
                var content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
                var response = await client.PostAsync(url, content);
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
