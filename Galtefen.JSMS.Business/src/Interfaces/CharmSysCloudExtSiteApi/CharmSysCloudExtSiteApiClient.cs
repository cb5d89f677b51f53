/*
 * Wraps an HTTP API whose base URL and key come from system settings, and offers typed calls for
 * site inventory, site orders, receipts and e-commerce order events. Each public call builds a
 * relative path and hands it to Get or Post. Those create one shared HttpClient on first use, join
 * the path to BaseUrl, reject non-success replies through CheckResponse and deserialize the JSON
 * body with the shared serializer settings. The HttpClient and its key header stay the same across
 * calls on one instance.
 */
using Flurl;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi
{
    public class CharmSysCloudExtSiteApiClient
    {
        private readonly ISettingsCoordinator _settingsCoordinator;
        /// <summary>
        /// Created on the first request by Initialize and reused after that, so its X-Api-Key
        /// header holds the key as it was at that moment.
        /// </summary>
        private HttpClient _client;

        /// <summary>
        /// Read from settings in the constructor. A later change reaches requests only if the
        /// client is re-created with forceInitialize.
        /// </summary>
        public string ApiKey { get; set; }
        /// <summary>
        /// Read on every request by GetUri, so a change takes effect on the next call.
        /// </summary>
        public string BaseUrl { get; set; }

        /// <summary>
        /// Shared by Serialize and by response deserialization: camelCase names, indented output,
        /// null members omitted, and dates normalized to UTC.
        /// </summary>
        private readonly JsonSerializerSettings _jsonSerializerSettings = new JsonSerializerSettings()
        {
            ContractResolver = new DefaultContractResolver
            {
                NamingStrategy = new CamelCaseNamingStrategy()
            },
            Formatting = Formatting.Indented,
            NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc
        };

        public CharmSysCloudExtSiteApiClient(ISettingsCoordinator settingsCoordinator)
        {
            _settingsCoordinator = settingsCoordinator;

            ApiKey = _settingsCoordinator.system.getSettingAsString(SettingKeys.skCharmSysCloudExtSiteApiKey);
            BaseUrl = _settingsCoordinator.system.getSettingAsString(SettingKeys.skCharmSysCloudExtSiteApiUrl);
        }

        private Uri GetUri(string path)
        {
            // Url.Combine joins with exactly one slash, so a BaseUrl ending in "/api/" and the
            // path "/site/order/7" give ".../api/site/order/7". A query string in the path passes
            // through unchanged.
            var builder = new UriBuilder(Flurl.Url.Combine(BaseUrl, path));
            return builder.Uri;
        }

        private void Initialize(bool forceInitialize = false)
        {
            // Skips creation when a client already exists, unless forceInitialize is true; in that
            // case the old client is replaced by a new one carrying the current ApiKey.
            if ((_client != null) && (!forceInitialize))
                return;

            _client = new HttpClient();
            _client.DefaultRequestHeaders.Add("X-Api-Key", ApiKey);
        }

        private async Task CheckResponse(HttpResponseMessage httpResponse)
        {
            // For a non-success reply, the body is read and logged together with the reason
            // phrase, and then an exception carrying the reason phrase is thrown. A successful
            // reply passes through untouched.
            if (!httpResponse.IsSuccessStatusCode)
            {
                var responseErrorData = await httpResponse.Content.ReadAsStringAsync();
                _logger.Error("--Epic Fail:");
                _logger.Error(httpResponse.ReasonPhrase);
                _logger.Error(responseErrorData);
                _logger.Error("--");
                throw new Exception($"Error from response {httpResponse.ReasonPhrase}");
            }
        }

        private async Task<TResult> Get<TResult>(string url)
        {
            Initialize();

            var fullUri = GetUri(url);
            var httpResponse = await _client.GetAsync(fullUri);
            await CheckResponse(httpResponse);
            var responseData = await httpResponse.Content.ReadAsStringAsync();

            _logger.Trace($"Received {responseData}");

            // Newtonsoft falls back to case-insensitive name matching, so camelCase bodies still
            // fill PascalCase DTO properties.
            return JsonConvert.DeserializeObject<TResult>(responseData, _jsonSerializerSettings);
        }

        private async Task<TResult> Post<TResult>(string url, object obj)
        {
            Initialize();

            var fullUri = GetUri(url);
            // PostAsJsonAsync serializes obj with its own formatter rather than
            // _jsonSerializerSettings, so the request body is not shaped by the camelCase and
            // null-omitting rules above.
            var httpResponse = await _client.PostAsJsonAsync(fullUri, obj);
            await CheckResponse(httpResponse);
            var responseData = await httpResponse.Content.ReadAsStringAsync();

            _logger.Trace($"Received {responseData}");

            return JsonConvert.DeserializeObject<TResult>(responseData, _jsonSerializerSettings);
        }

        /// <summary>
        /// Turns obj into JSON with the shared settings. For example, a property OrderNumber
        /// holding "A1" becomes {"orderNumber":"A1"}, and null properties are left out.
        /// </summary>
        public string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj, _jsonSerializerSettings);
        }


        /// <summary>
        /// Pages with skip and take in the query string. The defaults request a first page of up to
        /// 1000 entries, and skip=1000 requests the next page.
        /// </summary>
        public async Task<System.Collections.Generic.IEnumerable<SiteInventoryDetailDto>> GetSiteInventory(int skip = 0, int take = 1000)
        {
            return await Get<System.Collections.Generic.IEnumerable<SiteInventoryDetailDto>>($"/site/inventory?skip={skip}&take={take}");
        }

        public async Task<System.Collections.Generic.IEnumerable<SiteOrderDto>> GetSiteOrders(int sequence = 0)
        {
            // Puts sequence into the route, so a sequence of 42 requests /site/order/delta/42.
            return await Get<System.Collections.Generic.IEnumerable<SiteOrderDto>>($"/site/order/delta/{sequence}");
        }

        public async Task<CharmSiteOrderUpdateResultsDto> PostCharmFiscalDocument(CharmFiscalDocumentDto dto)
        {
            return await Post<CharmSiteOrderUpdateResultsDto>($"/charm/fiscal", dto);
        }

        public async Task<CharmSiteOrderUpdateResultsDto> PostCharmReceipt(CharmReceiptDto dto)
        {
            return await Post<CharmSiteOrderUpdateResultsDto>($"/charm/receipt", dto);
        }

        public async Task<CharmSiteOrderUpdateResultsDto> SendReceiptToECom(CharmOrderReceiptResendDto dto)
        {
            return await Post<CharmSiteOrderUpdateResultsDto>($"/charm/receipt/sendToEcom", dto);
        }

        public async Task<SiteOrderDto> GetSiteOrder(string orderNumber)
        {
            return await Get<SiteOrderDto>($"/site/order/{orderNumber}");
        }


        public async Task<CharmSiteOrderUpdateResultsDto> UpdateOrderStatus(CharmOrderStatusUpdateDto dto)
        {
            return await Post<CharmSiteOrderUpdateResultsDto>("/charm/orderStatus", dto);
        }

        public async Task<System.Collections.Generic.IEnumerable<SiteEComOrderDto>> GetNewEComOrders()
        {
            return await Get< System.Collections.Generic.IEnumerable<SiteEComOrderDto>>($"/charm/eComOrders/new");
        }

        /// <summary>
        /// These event posts deserialize the reply into the request's own DTO type and discard it.
        /// A failing status still throws from CheckResponse.
        /// </summary>
        public async Task PostOrderDownloadResults(OrderDownloadResults dto)
        {
            await Post<OrderDownloadResults>($"/charm/eComOrders/orderDownloadResults", dto);
        }

        public async Task PostOrderBeginProcessing(SiteEComOrderBeginProcessingDto dto)
        {
            await Post<SiteEComOrderBeginProcessingDto>($"/charm/eComOrders/orderBeginProcessing", dto);
        }

        public async Task PostOrderPickingCompleted(SiteEComOrderPickingCompleted dto)
        {
            await Post<SiteEComOrderPickingCompleted>($"/charm/eComOrders/orderPickingCompleted", dto);
        }

        public async Task PostOrderCancelled(SiteEComOrderCancelledOperationDto dto)
        {
            await Post<SiteEComOrderCancelledOperationDto>($"/charm/eComOrders/orderCancelled", dto);
        }

        public async Task PostOrderPickedUp(SiteEComOrderPickedUp dto)
        {
            await Post<SiteEComOrderPickedUp>($"/charm/eComOrders/orderPickedUp", dto);
        }

        public async Task<SiteEComOrderDto> GetEComOrder(int id)
        {
            return await Get<SiteEComOrderDto>($"/charm/eComOrders/{id}");
        }

        public async Task<System.Collections.Generic.IEnumerable<SiteEComOrderLogEntry>> GetEComOrderLogEntries(int id)
        {
            return await Get<System.Collections.Generic.IEnumerable<SiteEComOrderLogEntry>>($"/charm/eComOrders/logs/{id}");
        }

        /// <summary>
        /// Static logger shared by all instances. CheckResponse writes failures at Error level, and
        /// Get and Post write raw reply bodies at Trace level.
        /// </summary>
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
    }
}
