/*
 * Calls a cloud store service over HTTP with JSON bodies. CharmSysCloudClient has one async method
 * per endpoint and also builds feature groups on demand. Every method and group passes routes
 * relative to a base address to one shared CharmSysCloudRestInterface. That interface reads the
 * config to choose either a direct cloud URL or a proxy on a local server. It then builds a fresh
 * HttpClient for each request, carrying identity headers and a shared cookie jar, and turns each
 * reply into a typed object or an exception. Setting IsProxyThroughServer rereads the config,
 * which changes the base address and keys for later requests from every group that shares the
 * interface.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using NLog;
using Galtefen.CharmSysCloud.Client.Backups;
using Galtefen.CharmSysCloud.Client.ClientConfig;
using Galtefen.CharmSysCloud.Client.Product;
using Galtefen.CharmSysCloud.Client.Store;
using Galtefen.CharmSysCloud.Dto;
using Galtefen.CharmSysCloud.Dto.StoreApi;
using Galtefen.CharmSysCloud.Dto.StoreApi.License;
using Galtefen.CharmSysCloud.Dto.StoreApi.Orders;
using Galtefen.CharmSysCloud.Dto.StoreApi.VersionCheck;
using Galtefen.CharmSysCloud.Dto.WebApp.Account;
using Galtefen.CharmSysCloud.Dto.WebApp.Orders;
using Galtefen.CharmSysCloud.Dto.WebApp.Shared;

namespace Galtefen.CharmSysCloud.Client
{
    /// <summary>
    /// Each endpoint method returns what DeserializeResponse yields. A non-success reply therefore
    /// surfaces as an HttpRequestException from the awaited task, not as a result object.
    /// </summary>
    public class CharmSysCloudClient : CharmSysCloudClientBase
    {
        /// <summary>
        /// Backing fields for the feature-group properties below; each stays null until its
        /// property is first read.
        /// </summary>
        private ProductData _productData;
        private StoreData _storeData;
        private CloudManagedEntities.CloudManagedEntities _cloudManagedEntities;
        private InterStoreTransfers _interStoreTransfers;
        private ServerBackup _serverBackup;

        internal string ApiKey { get { return _restInterface.ApiKey; } }
        internal string SecretKey { get { return _restInterface.SecretKey; } }

        /// <summary>
        /// The setter does not just store the flag; it rereads the config through UpdateFromConfig.
        /// Setting true gives proxying only when the config qualifies for it, so the getter can
        /// still return false afterwards.
        /// </summary>
        public bool IsProxyThroughServer
        {
            get { return _restInterface.IsProxyThroughServer; }
            set { _restInterface.UpdateFromConfig(value); }
        }
        public string CloudUrl { get { return _restInterface.Url; } }

        /// <summary>
        /// The new rest interface reads the config at once with proxying allowed, so the proxy or
        /// direct route is fixed here until IsProxyThroughServer is set.
        /// </summary>
        public CharmSysCloudClient(ICharmConfigProvider configProvider)
            :base(new CharmSysCloudRestInterface(configProvider))
        {
        }

        internal CharmSysCloudClient(CharmSysCloudRestInterface restInterface)
            : base(restInterface)
        {
        }

        /// <summary>
        /// Each group is created on first read and then reused. All groups hold this client's rest
        /// interface, so they see later changes to its Url and keys.
        /// </summary>
        public ProductData ProductData
        {
            get { return _productData ?? (_productData = new ProductData(_restInterface)); }
        }
        public StoreData StoreData
        {
            get { return _storeData ?? (_storeData = new StoreData(_restInterface)); }
        }
        public CloudManagedEntities.CloudManagedEntities CloudManagedStoreSystemSettings
        {
            get { return _cloudManagedEntities ?? (_cloudManagedEntities = new CloudManagedEntities.CloudManagedEntities(_restInterface)); }
        }
        public InterStoreTransfers InterStoreTransfers
        {
            get { return _interStoreTransfers ?? (_interStoreTransfers = new InterStoreTransfers(_restInterface)); }
        }
        public ServerBackup ServerBackup
        {
            get { return _serverBackup ?? (_serverBackup = new ServerBackup(_restInterface)); }
        }

        /// <summary>
        /// Registration, status check and removal all use one route, told apart by POST, GET and
        /// DELETE.
        /// </summary>
        public async Task<ComputerRegistrationResultDto> RegisterComputer(ComputerRegistrationDto dto)
        {
            return await _restInterface.PostAndReceive<ComputerRegistrationResultDto>("storeapi/v2/registration", dto);
        }

        public async Task<OperationResultsDto> CheckRegistration()
        {
            // The 600 is the request timeout in seconds, not a cache lifetime, so this reply is
            // fetched fresh on every call.
            return await _restInterface.Get<OperationResultsDto>("storeapi/v2/registration", 600);
        }

        public async Task<OperationResultsDto> UnRegisterComputer()
        {
            return await _restInterface.Delete<OperationResultsDto>("storeapi/v2/registration");
        }

        /// <summary>
        /// The body is serialized from null. The returned result is not applied to the rest
        /// interface here, so SecretKey keeps its value until the config is reread.
        /// </summary>
        public async Task<ComputerRegistrationResultDto> ChangeSecret()
        {
            return await _restInterface.PostAndReceive<ComputerRegistrationResultDto>("storeapi/v2/registration/changesecret", null);
        }

        public async Task RegisterServerAsync(string ipAddress)
        {            
            // Routes on the older paths also carry ApiKey in the URL path, in addition to the
            // X-APIKey header that GetHttpClient adds.
            await _restInterface.Post($"storeapi/license/registerServer/" + ApiKey, new CharmServerRegistrationDto{ IpAddress  = ipAddress});
        }

        public async Task<CharmLicenseDto> GetLicenseAsync()
        {           
            return await _restInterface.Get<CharmLicenseDto>("storeapi/license/get/" + ApiKey, 600);
        }

        public async Task<CharmIosProvisionDto> GetIosProvision()
        {
            return await _restInterface.Get<CharmIosProvisionDto>("storeapi/license/ipadprovision/" + ApiKey, 600);
        }

        public async Task<IEnumerable<StoreOrderDto>> GetPendingOrders()
        {
            return await _restInterface.Get<IEnumerable<StoreOrderDto>>("storeapi/order/GetPendingOrders/" + ApiKey, 600);
        }

        /// <summary>
        /// Post returns no body and throws when the status is not a success.
        /// </summary>
        public async Task UpdateOrderLog(Guid orderGid, string message)
        {            
            await _restInterface.Post("storeapi/order/UpdateOrderLog/" + ApiKey, new StoreOrderLogUpdateDto { Gid = orderGid, Message = message });
        }

        public async Task UpdateOrderStatus(Guid orderGid, OrderDto.OrderStatuses status)
        {            
            await _restInterface.Post("storeapi/order/UpdateOrderStatus/" + ApiKey, new StoreOrderStatusUpdateDto { Gid = orderGid, NewStatus = status });
        }

        public async Task<Dto.StoreApi.Realm.StoreRealmDto> GetRealm()
        {
            return await _restInterface.Get<Dto.StoreApi.Realm.StoreRealmDto>("storeapi/v2/realm", 600);
        }

        public async Task ReportVersion(VersionReportDto dto)
        {            
            await _restInterface.Post($"storeapi/charmrelease/Report/" + ApiKey, dto);
        }

        public async Task<StoreVersionResultsDto> LatestVersionCheck()
        {
            return await _restInterface.Get<StoreVersionResultsDto>("storeapi/v2/version", 600);
        }

        public async Task<ResultsDto> PostSqlBackup(ComputerSqlBackupLogEntryDto entry)
        {
            return await _restInterface.PostAndReceive<ResultsDto>("storeapi/v2/sqlbackup", entry);
        }

        public async Task<ResultsDto> PostCharmBackup(ComputerCharmBackupLogEntryDto entry)
        {
            return await _restInterface.PostAndReceive<ResultsDto>("storeapi/v2/charmbackupinfo", entry);
        }

        public async Task<StoreBackupDto> GetCharmBackupInfo()
        {
            return await _restInterface.Get<StoreBackupDto>("storeapi/v2/charmbackupinfo", 600);
        }

        public async Task<CharmQueueProvisioning> GetCharmQueueProvisioning()
        {
            return await _restInterface.Get<CharmQueueProvisioning>("storeapi/v2/charmcloudqueue", 600);
        }

        public async Task<NewCharmVersionResultsDto> PostNewVersion(NewCharmVersionDto dto)
        {
            return await _restInterface.PostAndReceive<NewCharmVersionResultsDto>("storeapi/charmrelease/postnewversion", dto);
        }

        public async Task<UpdateCheckResultsDto> UpdateCheck(Guid machineGuid, string currentVersion)
        {
            // Wraps the machine id and version into the request body; the store is identified by
            // ApiKey in the path.
            var by = new UpdateCheckDto
            {
                CurrentVersion = currentVersion, 
                MachineGid = machineGuid
            };
            return await _restInterface.PostAndReceive<UpdateCheckResultsDto>("storeapi/version/UpdateCheck/" + ApiKey, by);
        }
    }

    /// <summary>
    /// Shared root for client classes, holding the one rest interface they all send through. The
    /// constructor is internal, so only this assembly creates instances and derived types.
    /// </summary>
    public class CharmSysCloudClientBase
    {
        protected CharmSysCloudRestInterface _restInterface;

        internal string ApiKey { get { return _restInterface.ApiKey; } }
        internal string SecretKey { get { return _restInterface.SecretKey; } }

        internal CharmSysCloudClientBase(CharmSysCloudRestInterface restInterface)
        {
            _restInterface = restInterface;
        }
    }


    /// <summary>
    /// Holds the connection settings and identity values, and performs each HTTP verb with JSON in
    /// and out. Every call builds a new HttpClient from the current property values, so changes to
    /// Url or the keys apply to the next request.
    /// </summary>
    public class CharmSysCloudRestInterface
    {
        private readonly ICharmConfigProvider _configProvider;

        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Fallback base address, used when the config leaves Url empty or whitespace.
        /// </summary>
        public const string SiteUrl = "https://api.retail-service.example";
        /// <summary>
        /// Passed to the handler of every HttpClient this instance creates, so cookies set by one
        /// reply are sent on later requests even though each client is disposed.
        /// </summary>
        private readonly System.Net.CookieContainer _cookieContainer;

        public string Url { get; set; }
        public string SecretKey { get; set; }
        public string ApiKey { get; set; }
        public string ComputerGuid { get; set; }

        public string ComputerId { get; set; }

        public bool IsProxyThroughServer { get; set; }

        public CharmSysCloudRestInterface(ICharmConfigProvider configProvider)
        {
            _configProvider = configProvider;
            _cookieContainer = new System.Net.CookieContainer();
            UpdateFromConfig(true);
        }

        /// <summary>
        /// Reads the config again on each call and overwrites all five identity values plus
        /// IsProxyThroughServer.
        /// </summary>
        public void UpdateFromConfig(bool useServerAsProxyIfNeeded)
        {
            var config = _configProvider.GetConfig();

            // Proxying needs three things: this machine is not the server, a server IP is
            // configured, and the caller allows it. When any one fails, the direct cloud settings
            // are used.
            if (!config.IsServer && !string.IsNullOrEmpty(config.ServerIpAddress) && useServerAsProxyIfNeeded)
            {
                ApiKey = config.ApiKey;
                // In proxy mode the secret is not sent upward. SecretKey is set to empty, and only
                // the API key and computer identity go to the local server.
                SecretKey = "";
                Url = $"http://{config.ServerIpAddress}:10175/CloudProxy/";
                ComputerGuid = config.ComputerGuid;
                ComputerId = config.ComputerId;
                IsProxyThroughServer = true;
            }
            else
            {
                ApiKey = config.ApiKey;
                SecretKey = config.Secret;
                Url = config.Url;
                ComputerGuid = config.ComputerGuid;
                ComputerId = config.ComputerId;   
                IsProxyThroughServer = false;
            }

            // Applies to both branches; in practice only the direct branch can leave Url blank,
            // because the proxy URL is never empty.
            if (string.IsNullOrWhiteSpace(Url))
            {
                Url = SiteUrl;
            }
        }


        /// <summary>
        /// The caller owns the returned client and must dispose it. Each method below does so with
        /// a using block.
        /// </summary>
        internal System.Net.Http.HttpClient GetHttpClient()
        {
            var httpClient = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler { CookieContainer = _cookieContainer }) { BaseAddress = new Uri(Url) };
            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

            // Each identity header is added only when its property is non-null.
            if (SecretKey != null)
                httpClient.DefaultRequestHeaders.Add("X-Secret", SecretKey);

            if (ApiKey != null)
                httpClient.DefaultRequestHeaders.Add("X-APIKey", ApiKey);

            if (ComputerGuid != null)
                httpClient.DefaultRequestHeaders.Add("X-ComputerGuid", ComputerGuid);

            if (ComputerId != null)
                httpClient.DefaultRequestHeaders.Add("X-ComputerId", ComputerId);

            // Default timeout of ten minutes; Get overrides it with its own argument before
            // sending.
            httpClient.Timeout = TimeSpan.FromSeconds(600);
            return httpClient;
        }

        /// <summary>
        /// Logs the status, reads the body as text, then throws for non-success codes; otherwise it
        /// deserializes the JSON into the requested type.
        /// </summary>
        internal async Task<TDestType> DeserializeResponse<TDestType>(System.Net.Http.HttpResponseMessage response)
        {
            _logger.Trace($@"Response statuscode = {response.StatusCode}");
            // The body is read before the status check, so the trace log holds the server's error
            // text even when the call then throws.
            string responseString = await response.Content.ReadAsStringAsync();
            _logger.Trace($@"Content received = " + responseString);
            if (!response.IsSuccessStatusCode)
            {
                _logger.Warn($@"Invalid response received from cloud {response.StatusCode}:{response.ReasonPhrase}");
            }
            // Throws HttpRequestException for non-2xx codes, after the warning has been logged.
            response.EnsureSuccessStatusCode();            
            return JsonConvert.DeserializeObject<TDestType>(responseString);
        }

        /// <summary>
        /// Overload without cancellation, used by the endpoint methods above.
        /// </summary>
        internal async Task<TDestType> PostAndReceive<TDestType>(string url, object data)
        {
            return await PostAndReceive<TDestType>(url, data, CancellationToken.None);
        }

        internal async Task<TDestType> PostAndReceive<TDestType>(string url, object data, CancellationToken cancellationToken)
        {
            Stopwatch sw = Stopwatch.StartNew();
            _logger.Debug("PostAndReceive(" + url + ", ...)");
            using (System.Net.Http.HttpClient httpClient = GetHttpClient())
            {

                // The payload is serialized once and logged at trace level before sending.
                var serialized = JsonConvert.SerializeObject(data);
                _logger.Trace("Data = " + serialized);
                var content = new System.Net.Http.StringContent(serialized, System.Text.Encoding.UTF8, "application/json");
                var task = httpClient.PostAsync(url, content, cancellationToken);
                var response = await task;
                _logger.Trace($@"Returned in {sw.ElapsedMilliseconds}ms");

                return await DeserializeResponse<TDestType>(response);
            }
        }

        /// <summary>
        /// Same flow as PostAndReceive, but sent with PUT.
        /// </summary>
        internal async Task<TDestType> PutAndReceive<TDestType>(string url, object data, CancellationToken cancellationToken)
        {
            Stopwatch sw = Stopwatch.StartNew();
            _logger.Debug("PostAndReceive(" + url + ", ...)");
            using (System.Net.Http.HttpClient httpClient = GetHttpClient())
            {

                var serialized = JsonConvert.SerializeObject(data);
                _logger.Trace("Data = " + serialized);
                var content = new System.Net.Http.StringContent(serialized, System.Text.Encoding.UTF8, "application/json");
                var task = httpClient.PutAsync(url, content, cancellationToken);
                var response = await task;
                _logger.Trace($@"Returned in {sw.ElapsedMilliseconds}ms");

                return await DeserializeResponse<TDestType>(response);
            }
        }

        /// <summary>
        /// Sends no body and cannot be cancelled; the reply is still deserialized and checked.
        /// </summary>
        internal async Task<TDestType> Delete<TDestType>(string url)
        {
            Stopwatch sw = Stopwatch.StartNew();
            _logger.Debug("Delete(" + url + ", ...)");
            using (System.Net.Http.HttpClient httpClient = GetHttpClient())
            {
                var task = httpClient.DeleteAsync(url);
                var response = await task;
                _logger.Trace($@"Returned in {sw.ElapsedMilliseconds}ms");
                return await DeserializeResponse<TDestType>(response);
            }
        }

        /// <summary>
        /// Replies kept by Get for cacheInMemorySeconds, by base address and route.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentDictionary<string, Tuple<DateTime, object>> _memoryCache = new System.Collections.Concurrent.ConcurrentDictionary<string, Tuple<DateTime, object>>();

        /// <summary>
        /// Optionally caches replies in memory. The key joins the current base Url, the route and
        /// the result type, so switching between proxy and direct mode never serves a reply cached
        /// under the other base. Example: with cacheInMemorySeconds 30, the first call stores the
        /// result with an expiry 30 seconds ahead. A repeat within that window returns the stored
        /// object with no HTTP request; after it, the route is fetched again and the entry is
        /// overwritten. With 0, the cache is neither read nor written.
        /// </summary>
        internal async Task<TDestType> Get<TDestType>(string url, int timeoutSeconds = 600, CancellationToken token = default(CancellationToken), int cacheInMemorySeconds = 0)
        {
            var cacheKey = Url + "|" + url + "|" + typeof(TDestType).FullName;
            // An entry past its expiry is not removed here; the next successful fetch replaces it.
            if (cacheInMemorySeconds > 0 && _memoryCache.TryGetValue(cacheKey, out var cached) && cached.Item1 > DateTime.UtcNow)
            {
                _logger.Trace("Get(" + url + ") from the memory cache");
                return (TDestType)cached.Item2;
            }

            Stopwatch sw = Stopwatch.StartNew();
            _logger.Trace("Get(" + url + ")");
            using (System.Net.Http.HttpClient httpClient = GetHttpClient())
            {
                // Setting the timeout before the first request on this fresh client replaces the
                // 600-second default from GetHttpClient.
                httpClient.Timeout = TimeSpan.FromSeconds(timeoutSeconds);
                var task = httpClient.GetAsync(url, token);
                var response = await task;
                _logger.Trace($@"Returned in {sw.ElapsedMilliseconds}ms");
                var result = await DeserializeResponse<TDestType>(response);
                // Only successful replies reach this point, because DeserializeResponse throws
                // otherwise, so failures are never cached.
                if (cacheInMemorySeconds > 0)
                    _memoryCache[cacheKey] = Tuple.Create(DateTime.UtcNow.AddSeconds(cacheInMemorySeconds), (object)result);
                return result;
            }
        }

        /// <summary>
        /// Checks only the status code and ignores the body; it uses the default 600-second timeout
        /// and takes no cancellation token.
        /// </summary>
        internal async Task GetWithoutReceiving(string url)
        {
            Stopwatch sw = Stopwatch.StartNew();
            _logger.Debug("GetWithoutReceiving(" + url + ")");
            using (System.Net.Http.HttpClient httpClient = GetHttpClient())
            {
                var task = httpClient.GetAsync(url);
                var response = await task;
                _logger.Trace($@"Returned in {sw.ElapsedMilliseconds}ms");
                response.EnsureSuccessStatusCode();
            }
        }

        /// <summary>
        /// Fire-and-check POST: the body is ignored, and a non-success status throws.
        /// </summary>
        internal async Task Post(string url, object data, CancellationToken token = default(CancellationToken))
        {
            using (System.Net.Http.HttpClient httpClient = GetHttpClient())
            {
                var content = new System.Net.Http.StringContent(JsonConvert.SerializeObject(data), System.Text.Encoding.UTF8, "application/json");
                var response = await httpClient.PostAsync(url, content, token);
                response.EnsureSuccessStatusCode();
            }
        }

    }
}
