/*
 * Builds analytics event records and offers JSON-over-HTTP helpers for a remote endpoint. GetDto
 * hands out a CharmEventDto tied back to this service. The DTO stamps itself with a new id, the
 * configured computer id and API key, the UTC creation time and the entry assembly's name and
 * version, and starts a stopwatch so its elapsed time can be recorded. The internal Get, Post,
 * PostAndReceive and Delete helpers each create and dispose their own HttpClient and send the
 * request. The typed ones pass the response to DeserializeResponse, which logs it, throws on a
 * non-success status and parses the body as JSON.
 */
using Newtonsoft.Json;
using NLog;
using Galtefen.Charm.Configuration;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Services.Analytics {
  public class CharmAnalyticsService {
    private static Logger _logger = LogManager.GetCurrentClassLogger();
    public CharmAnalyticsService() {
    }

    public async Task Send(CharmEventDto dto) {
    }
    public async Task SendBatch(IEnumerable<CharmEventDto> batch) {
    }

    /// <summary>
    /// Passes this service into the DTO so the DTO's own Send can route back through it.
    /// </summary>
    public CharmEventDto GetDto() {
      return new CharmEventDto(this);
    }

    /// <summary>
    /// Each call builds a fresh client with a fixed base address, so relative urls given to the
    /// helpers resolve against it; the caller owns the returned client and must dispose it.
    /// </summary>
    internal HttpClient GetHttpClient() {
      var client = new HttpClient {
        BaseAddress = new Uri("http://analytics.example"),
      };

      // Clearing first leaves JSON as the only Accept value.
      client.DefaultRequestHeaders.Accept.Clear();
      client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

      return client;
    }

    /// <summary>
    /// The body is read before the status check so it can be traced even for failures. A
    /// non-success status is logged as a warning and then EnsureSuccessStatusCode throws
    /// HttpRequestException, so callers never get a parsed result from an error response.
    /// </summary>
    internal async Task<TDestType> DeserializeResponse<TDestType>(HttpResponseMessage response) {
      _logger.Trace($"Response statuscode = {response.StatusCode}");
      var str = await response.Content.ReadAsStringAsync();
      _logger.Trace($"Content received = {str}");

      if (!response.IsSuccessStatusCode) {
        _logger.Warn($"Invalid response received from cloud {response.StatusCode}:{response.ReasonPhrase}");

      }

      response.EnsureSuccessStatusCode();

      return JsonConvert.DeserializeObject<TDestType>(str);
    }

    internal async Task<TDestType> PostAndReceive<TDestType>(string url, object data) {
      // Started before the client is built, so the logged duration includes client setup and
      // serialization, not just the network round trip.
      var sw = Stopwatch.StartNew();

      _logger.Debug($"PostAndReceive({url}, ...)");
      using (var client = this.GetHttpClient()) {
        var str = JsonConvert.SerializeObject(data);
        _logger.Trace($"Data = {str}");
        var content = new StringContent(str, Encoding.UTF8, "application/json");

        HttpResponseMessage response = await client.PostAsync(url, content);
        _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");

        return await DeserializeResponse<TDestType>(response);
      }
    }

    internal async Task<TDestType> Delete<TDestType>(string url) {
      var sw = Stopwatch.StartNew();

      _logger.Debug($"Delete({url}, ...)");
      using (var client = GetHttpClient()) {
        var response = await client.DeleteAsync(url);
        _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");
        return await DeserializeResponse<TDestType>(response);
      }
    }

    internal async Task<TDestType> Get<TDestType>(string url) {
      var sw = Stopwatch.StartNew();

      _logger.Trace($"Get({url})");
      using (var client = this.GetHttpClient()) {
        var response = await client.GetAsync(url);
        _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");
        return await DeserializeResponse<TDestType>(response);
      }
    }

    /// <summary>
    /// Works like Get but discards the body; only the status is checked, and a non-success status
    /// throws.
    /// </summary>
    internal async Task GetWithoutReceiving(string url) {
      var sw = Stopwatch.StartNew();

      _logger.Debug($"GetWithoutReceiving({url})");
      using (var client = this.GetHttpClient()) {
        var response = await client.GetAsync(url);
        _logger.Trace($"Returned in {sw.ElapsedMilliseconds}ms");
        response.EnsureSuccessStatusCode();
      }
    }

    /// <summary>
    /// Unlike PostAndReceive, this has no timing or trace logging, and the response body is
    /// ignored.
    /// </summary>
    internal async Task Post(string url, object data) {
      using (var client = this.GetHttpClient()) {
        var content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");

        HttpResponseMessage response = await client.PostAsync(url, content);
        response.EnsureSuccessStatusCode();
      }
    }
  }

  public class CharmEventDto {
    private CharmAnalyticsService _svc;
    /// <summary>
    /// Started in the constructor, so event time counts milliseconds since the DTO was created; a
    /// DTO sent 250 ms after GetDto gets EventTimeMs 250.
    /// </summary>
    private Stopwatch _sw;
    public Guid EventGid { get; set; }= Guid.NewGuid();
    /// <summary>
    /// These initializers read the shared configuration as each DTO is constructed, so later
    /// configuration changes affect only new DTOs.
    /// </summary>
    public Guid? ComputerGid { get; set; } = CharmConfigurationService.Shared.Config.ComputerGuid;
    public string ApiKey { get; set; } = CharmConfigurationService.Shared.Config.ApiKey;

    public DateTime TimeStampUtc { get; set; } = DateTime.UtcNow;
    public int EventType { get; set; }
    public int EventSubType { get; set; }
    public long EventTimeMs { get; set; }

    public Guid? UserGid { get; set; }
    public Guid? Ref1Gid { get; set; }
    public Guid? Ref2Gid { get; set; }
    public Guid? Ref3Gid { get; set; }

    public int? Ref1Int { get; set; }
    public int? Ref2Int { get; set; }
    public int? Ref3Int { get; set; }

    public DateTime? Ref1DateTime { get; set; }
    public DateTime? Ref2DateTime { get; set; }
    public DateTime? Ref3DateTime { get; set; }

    /// <summary>
    /// These are not nullable, so unset decimal refs serialize as 0 rather than null, unlike the
    /// other ref fields.
    /// </summary>
    public decimal Ref1Decimal { get; set; }
    public decimal Ref2Decimal { get; set; }
    public decimal Ref3Decimal { get; set; }

    public string Ref1String { get; set; }
    public string Ref2String { get; set; }
    public string Ref3String { get; set; }

    public string AppName { get; set; }
    public string AppVersion { get; set; }

    public CharmEventDto(CharmAnalyticsService svc) {
      _svc = svc;
      _sw = Stopwatch.StartNew();

      // FullName is the full display name, including version and culture, not only the simple
      // assembly name.
      AppName = System.Reflection.Assembly.GetEntryAssembly().FullName;
      AppVersion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();
    }

    /// <summary>
    /// Records the elapsed time without sending; Send overwrites it with the time at sending.
    /// </summary>
    public void SetEventTime() {
      EventTimeMs = _sw.ElapsedMilliseconds;
    }

    public async Task Send() {
      EventTimeMs = _sw.ElapsedMilliseconds;
      await _svc.Send(this);
    }
  }
}
