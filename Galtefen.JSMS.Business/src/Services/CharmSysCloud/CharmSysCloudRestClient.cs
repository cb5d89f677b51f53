/*
 * Thin JSON-over-HTTP wrapper for the cloud API. The constructor copies credentials and the base
 * URL from the config and falls back to SiteUrl when no URL is set. GetHttpClient then builds a
 * new HttpClient for each call, carrying those values as headers and sharing one cookie container
 * across calls. Each verb method serializes its body with Json.NET, sends it, and hands the
 * response to DeserializeResponse, which logs it and throws on a non-success status before
 * deserializing.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using Newtonsoft.Json;
using NLog;

using Galtefen.CharmSysCloud.Client;
using Galtefen.CharmSysCloud.Client.ClientConfig;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud
{
    public class CharmSysCloudRestClient
    {
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        public string Url { get; set; }
        public string SecretKey { get; set; }
        public string ApiKey { get; set; }
        public string ComputerGuid { get; set; }
        public string ComputerId { get; set; }
        /// <summary>
        /// Shared by every HttpClient this instance builds, so cookies set by one response are sent
        /// on later requests made through the same client object.
        /// </summary>
        private readonly CookieContainer _cookieContainer;

        public const string SiteUrl = "https://cloud.storecloud.example";

        public CharmSysCloudRestClient(ICharmConfigProvider configProvider)
        {
            var cloudConfig = configProvider.GetConfig();
            ApiKey = cloudConfig.ApiKey;
            SecretKey = cloudConfig.Secret;
            Url = cloudConfig.Url;
            ComputerGuid = cloudConfig.ComputerGuid;
            ComputerId = cloudConfig.ComputerId;

            // Empty or whitespace-only URLs count as unset too; without this fallback, new
            // Uri(Url) in GetHttpClient would throw.
            if (string.IsNullOrWhiteSpace(Url))
            {
                Url = CharmSysCloudRestClient.SiteUrl;
            }



            _cookieContainer = new CookieContainer();
        }

        internal HttpClient GetHttpClient()
        {
            var httpClientHandler = new HttpClientHandler
            {
                CookieContainer = _cookieContainer
            };

            // The handler is passed without a disposeHandler flag, so disposing the client in the
            // using blocks below also disposes the handler; the cookie container is not disposable
            // and outlives it.
            var httpClient = new HttpClient(httpClientHandler);

            // Relative url arguments in the verb methods resolve against this base; an absolute
            // url replaces it.
            httpClient.BaseAddress = new Uri(Url);

            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(
                new MediaTypeWithQualityHeaderValue("application/json"));

            // Null credentials are omitted, so a client with no keys configured still sends
            // requests, just without those headers.
            if (SecretKey != null)
            {
                httpClient.DefaultRequestHeaders.Add("X-Secret", SecretKey);
            }

            if (ApiKey != null)
            {
                httpClient.DefaultRequestHeaders.Add("X-APIKey", ApiKey);
            }

            if (ComputerGuid != null)
            {
                httpClient.DefaultRequestHeaders.Add("X-ComputerGuid", ComputerGuid);
            }

            if (ComputerId != null)
            {
                httpClient.DefaultRequestHeaders.Add("X-ComputerId", ComputerId);
            }

            // Ten-minute default; Get replaces it per request through its timeoutSeconds argument.
            httpClient.Timeout = TimeSpan.FromSeconds(600);

            return httpClient;
        }


        /// <summary>
        /// Reads the body as a string first so it can be logged even on failure.
        /// EnsureSuccessStatusCode then throws HttpRequestException for any non-2xx status, so
        /// callers never receive a deserialized error body.
        /// </summary>
        internal async Task<TDestType> DeserializeResponse<TDestType>(HttpResponseMessage response)
        {
            _logger.Trace($"Response statuscode = {response.StatusCode}");
            var content = await response.Content.ReadAsStringAsync();
            _logger.Trace("Content received = " + content);

            if (!response.IsSuccessStatusCode)
            {
                _logger.Warn($"Invalid response received from cloud {response.StatusCode}:{response.ReasonPhrase}");
            }

            response.EnsureSuccessStatusCode();

            var result = JsonConvert.DeserializeObject<TDestType>(content);

            return result;
        }

        public async Task<TDestType> PostAndReceive<TDestType>(string url, object data)
        {
            // Passes CancellationToken.None, so the request ends only by completing or by the
            // ten-minute client timeout.
            return await PostAndReceive<TDestType>(url, data, CancellationToken.None);
        }
        public async Task<TDestType> PostAndReceive<TDestType>(string url, object data, CancellationToken cancellationToken)
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            _logger.Debug("PostAndReceive(" + url + ", ...)");

            // A new HttpClient for each call, disposed when the using block ends after the
            // response has been deserialized.
            using (var client = GetHttpClient())
            {
                var dataString = JsonConvert.SerializeObject(data);
                _logger.Trace("Data = " + dataString);

                // The body is sent as UTF-8 JSON; null data serializes to the JSON literal null.
                var content = new StringContent(dataString, Encoding.UTF8, "application/json");



                var response = await client.PostAsync(url, content, cancellationToken);
                _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");

                var result = await this.DeserializeResponse<TDestType>(response);
                return result;
            }
        }

        /// <summary>
        /// Same flow as PostAndReceive but sends PUT; there is no overload without a token.
        /// </summary>
        public async Task<TDestType> PutAndReceive<TDestType>(string url, object data, CancellationToken cancellationToken)
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            _logger.Debug("PostAndReceive(" + url + ", ...)");

            using (var client = GetHttpClient())
            {
                var dataString = JsonConvert.SerializeObject(data);
                _logger.Trace("Data = " + dataString);

                var content = new StringContent(dataString, Encoding.UTF8, "application/json");

                var response = await client.PutAsync(url, content, cancellationToken);
                _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");

                var result = await this.DeserializeResponse<TDestType>(response);
                return result;
            }
        }

        /// <summary>
        /// Takes no cancellation token, so only the client timeout bounds the wait.
        /// </summary>
        public async Task<TDestType> Delete<TDestType>(string url)
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            _logger.Debug("Delete(" + url + ", ...)");

            using (var client = GetHttpClient())
            {
                var response = await client.DeleteAsync(url);

                _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");

                var result = await this.DeserializeResponse<TDestType>(response);
                return result;
            }
        }

        /// <summary>
        /// Uses the same 600-second timeout that GetHttpClient sets, with no cancellation.
        /// </summary>
        public async Task<TDestType> Get<TDestType>(string url, int timeoutSeconds = 600)
        {
            return await Get<TDestType>(url, timeoutSeconds, CancellationToken.None);
        }

        public async Task<TDestType> Get<TDestType>(string url, int timeoutSeconds, CancellationToken token)
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            _logger.Trace("Get(" + url + ")");

            using (var client = GetHttpClient())
            {
                // Set before the first request, because HttpClient rejects timeout changes once a
                // request has been sent; zero or a negative value throws here.
                client.Timeout = TimeSpan.FromSeconds(timeoutSeconds);

                var response = await client.GetAsync(url, token);
                _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");
                var result = await this.DeserializeResponse<TDestType>(response);

                return result;
            }
        }

        /// <summary>
        /// Checks only the status: the body is never read, and a non-2xx status throws
        /// HttpRequestException.
        /// </summary>
        public async Task GetWithoutReceiving(string url)
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            _logger.Debug("GetWithoutReceiving(" + url + ")");

            using (var client = GetHttpClient())
            {

                var response = await client.GetAsync(url);

                _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");
                response.EnsureSuccessStatusCode();

            }
        }

        /// <summary>
        /// No logging and no cancellation token, and the response body is ignored; failure surfaces
        /// only as the exception from EnsureSuccessStatusCode.
        /// </summary>
        public async Task Post(string url, object data)
        {
            using (var client = GetHttpClient())
            {
                var content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
                var response = await client.PostAsync(url, content);
                response.EnsureSuccessStatusCode();

            }
        }
    }
}
